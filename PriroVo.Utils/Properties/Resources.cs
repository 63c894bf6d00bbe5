using System.Drawing;

namespace PriroVo.Utils.Properties
{
    /// <summary>
    /// The built-in pictures shown when a member or a family has no photo of its own: blank
    /// placeholders embedded in this assembly. Each call returns a new image, since callers draw
    /// on it.
    /// </summary>
    public class Resources
    {
        public static Bitmap default_member
        {
            get { return Load("default_member.png"); }
        }

        public static Bitmap default_family
        {
            get { return Load("default_family.png"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PriroVo.Utils.Properties." + name));
        }
    }
}
