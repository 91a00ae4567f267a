/*
 * Base class for user controls that applies the UserControlStaticStyle resource from the
 * application dictionary when constructed and calls InitializeEvent whenever Loaded is raised.
 */
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA {
    public class UserControlBase : UserControl{
        public UserControlBase() {
            InitializeStyle();

            Loaded += (sender, e) => {
                InitializeEvent();
            };
        }
        private void InitializeStyle() {
            Style = (Style)Application.Current.Resources["UserControlStaticStyle"];
        }
        private void InitializeEvent() {
            var tempalte = (ControlTemplate)Application.Current.Resources["UserControlBaseTemplate"];
        }
    }
}
