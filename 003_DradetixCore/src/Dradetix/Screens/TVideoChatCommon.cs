/*
 * Exposes three video chat strings, each looked up by key in LanguageManager.SelectedLanguage on
 * every read, so they follow the selected language.
 */
using Dradetix.Core.Screens;

namespace Dradetix.Screens
{
	public static class TVideoChatCommon
	{
		public static string LoadingText
		{
			get { return LanguageManager.SelectedLanguage["video_chat_loading_text"]; }
		}

		public static string FailedConnection
		{
			get { return LanguageManager.SelectedLanguage["video_chat_failed_connection"]; }
		}

		public static string Hangup
		{
			get { return LanguageManager.SelectedLanguage["video_chat_hangup"]; }
		}
	}
}
