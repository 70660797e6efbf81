/*
 * Creates a distortion material and an auto-recycling object whose delayTime comes from args[0],
 * prints GetUpdater for each later argument, sends the timer-skill event, then prints time, _R and
 * active state at half-second steps from 0 to 3 s.
 */
using System;
using Qarth;
using SydaTia.Game;
using UnityEngine;

Material mat = new GameObject().AddComponent<Distortion>().mat;
GameObject recycled = new GameObject();
recycled.AddComponent<AutoRecycleGameObject>().delayTime = float.Parse(args[0]);
foreach (string name in args[1..])
	Console.WriteLine(name + ": " + ButtonUpdater.GetUpdater(name));
TSingleton<EventSystem>.S.Send(EventID.OnTimerSkillReleased);
for (int frame = 0; frame <= 6; frame++)
{
	if (frame > 0)
		GameObject.Frame(0.5f);
	Console.WriteLine($"time {Time.time} _R {mat.GetFloat("_R")} active {recycled.activeSelf}");
}
