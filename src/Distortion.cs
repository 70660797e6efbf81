/*
 * Runs the camera image through a screen material every frame, and when a timer skill is released,
 * tweens that material's "_R" value from 0 to 3 over two seconds before resetting it to 0.
 */
using DG.Tweening;
using Qarth;
using UnityEngine;

namespace SydaTia.Game
{
    public class Distortion : MonoBehaviour
    {
        public Material mat = null;

        private void Awake()
        {
            if (null == mat)
            {
                mat = ResLoader.Allocate("Temp", null).LoadSync("DisScreenMat") as Material;
            }
            mat.SetFloat("_R", 0);

            TSingleton<EventSystem>.S.Register(EventID.OnTimerSkillReleased, PlayEffect);
        }

        private void PlayEffect(int key, params object[] param)
        {
            // Completing the running tween fires its reset callback, so a repeated trigger
            // restarts the sweep from 0.
            mat.DOKill(true);
            mat.DOFloat(3, "_R", 2).OnComplete(() => { mat.SetFloat("_R", 0); });
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            Graphics.Blit(src, dst, mat);
        }
    }
}
