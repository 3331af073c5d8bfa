/*
 * Tutorial entry with a number, a title, settable completion and expansion state, property-change
 * notification, and a HasFinished event.
 */
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

public interface ITutorial : INotifyPropertyChanged
{
    int TutorialNumber { get; }
    string Title { get; }
    bool IsCompleted { get; set; }
    bool HasPartialTutorials { get; }
    bool ArePartialTutorialsExpanded { get; set; }
    event EventHandler? HasFinished;
}
