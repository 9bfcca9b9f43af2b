// Stand-in for Add-in Express's ADXWordControlAdapter (AddinExpress.MSO.2005.dll), which a form's designer adds to its
// components so that Add-in Express controls work inside Word; the stand-in hosts need no adapter, so it only joins the container.
using System.ComponentModel;

namespace AddinExpress.ToolbarControls
{
    public class ADXWordControlAdapter : Component
    {
        public ADXWordControlAdapter(IContainer container)
        {
            container.Add(this);
        }
    }
}
