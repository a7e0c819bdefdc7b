/*
 * Keeps one shared AppResources instance and exposes it, plus the static preloader loading text.
 */
#region Using Directives

using System.Resources;
using Zalrevel.UnifiedLogLib;
using Zalrevel.ScenarioFileLib;

using SimDesigner.DataModels;

using UnifiedTranslation;

#endregion

namespace Dramevan.Shared
{
	public class AppResourcesManager
	{
		static AppResources _resources;

		/// <summary>
		/// The field is static, so each new manager replaces the instance that every existing
		/// manager returns.
		/// </summary>
		public AppResourcesManager()
		{
			_resources = new AppResources();
		}

		public AppResources Resources
		{
			get { return _resources; }
		}

		public static string Preloader_LoadingText
		{
			get
			{
				return AppResources.Preloader_LoadingText;
			}
		}
	}
}
