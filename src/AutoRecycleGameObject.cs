/*
 * Sends its GameObject back to the pool after a delay, timed by the Timer singleton's Post2Scale.
 * Enabling the object or setting the delay restarts the timer, and disabling it cancels the timer.
 */
using UnityEngine;
using Qarth;

namespace SydaTia.Game
{
	public class AutoRecycleGameObject : MonoBehaviour
	{
		[SerializeField]
		private float m_DelayTime = 1.0f;

		/// <summary>
		/// A value of -1 means no timer is pending, and only values above zero are cancelled.
		/// </summary>
		private int m_Timer = -1;

		public float delayTime
		{
			get { return m_DelayTime; }
			set
			{
				m_DelayTime = value;

				StartTimer();
			}
		}
		private void OnEnable()
		{
			StartTimer();
		}

		private void StartTimer()
		{
			if (m_Timer > 0)
			{
				CancelTimer();
			}

			m_Timer = TMonoSingleton<Timer>.S.Post2Scale((tick) =>
				{
					CancelTimer();

					TMonoSingleton<GameObjectPoolMgr>.S.Recycle(gameObject);
				}, m_DelayTime);
		}

		private void OnDisable()
		{
			CancelTimer();
		}

		private void CancelTimer()
		{
			if (MonoSingleton.isApplicationQuit)
				return;

			if (m_Timer > 0)
			{
				TMonoSingleton<Timer>.S.Cancel(m_Timer);
				m_Timer = -1;
			}
		}
	}
}
