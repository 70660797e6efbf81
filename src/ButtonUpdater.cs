/*
 * Keeps one ButtonUpdater per type name, builds each by reflection on first request and reuses it
 * after that. UpdateButtonUI does nothing here, so subclasses do the work.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using Qarth;

namespace SydaTia.Game
{
	public class ButtonUpdater
	{
		protected static Dictionary<string, ButtonUpdater> m_UpdaterMap = new Dictionary<string, ButtonUpdater>();

		public ButtonUpdater()
		{
			
		}

		/// <returns>The button updater.</returns>
		/// <param name="name">Name.</param>
		public static ButtonUpdater GetUpdater(string name)
		{
			ButtonUpdater updater = null;
			// A failed creation still stores null under that name, so later calls return null
			// without trying again.
			if (!m_UpdaterMap.TryGetValue(name, out updater))
			{
				updater = CreateButtonUpdater(name);
				m_UpdaterMap.Add(name, updater);
			}
			return updater;
		}

		/// <returns>The button updater.</returns>
		/// <param name="className">Class name.</param>
		protected static ButtonUpdater CreateButtonUpdater(string className)
		{
			if (string.IsNullOrEmpty(className))
			{
				return null;
			}
			
			Type type = Type.GetType(className);
			if (type == null)
			{
				Log.e("Not Find ButtonUpdater Class:" + className);
				return null;
			}
			
			try
			{
				// Passing true allows a non-public parameterless constructor, and a type that is
				// not a ButtonUpdater becomes null through the as cast.
				return Activator.CreateInstance(type, true) as ButtonUpdater;
			}
			catch (Exception e)
			{
				Log.e(e);
			}
			return null;
		}

		public virtual void UpdateButtonUI(UpgradeButton button, UpgradeHandler handler)
		{
			
		}
	}
}
