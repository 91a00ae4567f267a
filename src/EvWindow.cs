/*
 * Gives a window base class its own default style and its own handling of the four system window
 * commands.
 */
using System.Windows;
using System.Windows.Input;

namespace TELVILIA
{
    public class EvWindow : Window
    {
        static EvWindow()
        {
            // Points default style lookup at EvWindow, so the theme style keyed to this type
            // applies instead of the plain Window style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EvWindow), new FrameworkPropertyMetadata(typeof(EvWindow)));
            // Class bindings apply to every EvWindow and subclass instance; each handler casts the
            // sender, which is the window that receives the command.
            CommandManager.RegisterClassCommandBinding(typeof(EvWindow), new CommandBinding(SystemCommands.CloseWindowCommand, (s, e) => SystemCommands.CloseWindow(s as Window)));
            CommandManager.RegisterClassCommandBinding(typeof(EvWindow), new CommandBinding(SystemCommands.MaximizeWindowCommand, (s, e) => SystemCommands.MaximizeWindow(s as Window)));
            CommandManager.RegisterClassCommandBinding(typeof(EvWindow), new CommandBinding(SystemCommands.RestoreWindowCommand, (s, e) => SystemCommands.RestoreWindow(s as Window)));
            CommandManager.RegisterClassCommandBinding(typeof(EvWindow), new CommandBinding(SystemCommands.MinimizeWindowCommand, (s, e) => SystemCommands.MinimizeWindow(s as Window)));
        }
    }
}
