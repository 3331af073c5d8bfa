// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the cases of a SwitchPresenter.
using System.Collections.ObjectModel;

namespace CommunityToolkit.WinUI.Controls;

public partial class CaseCollection : Collection<Case>
{
}
