using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Pomůcky formulářů docházky.
    /// </summary>
    internal static class Support
    {
        /// <summary>
        /// Prvek formuláře, který má fokus: aktivní prvek vnořených kontejnerů až po poslední.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            ContainerControl container = control as ContainerControl;
            while (container != null && container.ActiveControl != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }
    }
}
