// Stand-in for the system's permission service, which is not part of this program:
// it registers nothing and allows every control of the form.
using System;
using System.Windows.Forms;

namespace Obdalin.Controls
{
    public static partial class Client
    {
        public static void WriteFormControls(Type formType, Form form)
        {
        }
    }
}
