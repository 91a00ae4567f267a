/*
 * Plain status-bar data: prompt text, progress value and progress visibility.
 */
using System.Windows;

namespace TELVILIA {
	public class StatusBarInfo{
		public string PromptLabel{ get; set; }
		public double ValueProgress{ get; set; }
		public Visibility VisibleProgress{ get; set; }
	}
}
