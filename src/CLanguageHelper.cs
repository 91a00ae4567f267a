/*
 * Looks up a key in the application's resources and returns its text, or an empty string.
 */
using System.Windows;

namespace TELVILIA
{
	public class CLanguageHelper
	{
		public static string FromResourceDictionary(string strKey)
		{
			var value = Application.Current.FindResource(strKey);
			if(null != value)
			{
				return value.ToString();
			}
			return "";
		}
	}
}
