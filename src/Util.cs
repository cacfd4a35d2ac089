using System.Reflection;
using System.Windows.Forms;

namespace makePCB
{
    static class Util
    {
        /// <summary>
        /// Makes a cursor from the embedded resource of that name, such as "makePCB.zoomIn.cur".
        /// </summary>
        public static Cursor CreateCursorFromFile(string inName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(inName))
            {
                return new Cursor(stream);
            }
        }
    }
}
