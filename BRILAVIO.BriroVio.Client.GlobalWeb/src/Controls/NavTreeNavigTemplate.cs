using System.Web.UI;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Navigacia ku generovanej složke
    /// </summary>
    public class NavTreeNavigTemplate : ITemplate
    {
        /// <summary>
        /// Kontrola
        /// </summary>
        private Control ctrl;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl"></param>
        public NavTreeNavigTemplate(Control ctrl)
        {
            // One control instance is held, so this template can place it into only one container
            // at a time.
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Impl.
        /// </summary>
        /// <param name="container"></param>
        public void InstantiateIn(Control container)
        {
            // Adding the control to a new container takes it out of any container it was in
            // before.
            container.Controls.Add(ctrl);
        }
    }
}
