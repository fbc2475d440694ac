/*
 * Stores the view it is given, and subscribes to none of its events.
 */
using System;

namespace PM3
{
    public class TemplateControlPresenter
    {
        private ITemplateControlView view;

        public TemplateControlPresenter(ITemplateControlView View)
        {
            view = View;
        }
    }
}
