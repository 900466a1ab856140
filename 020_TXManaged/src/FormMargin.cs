using System.Windows.Forms;
using TXTextControl;

namespace TXManaged
{
}
