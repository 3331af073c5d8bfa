using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.DataTypes;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

/// <summary>
/// Represents a full tutorial that has at least one content to display.
/// </summary>
/// <seealso cref="Obvoto.WaveLink.ViewModels.Onboarding.TutorialBase" />
public partial class Tutorial : TutorialBase
{
	/// <summary>
	/// Zero-based index into Pages; GoBack and GoNext keep it between 0 and Pages.Count - 1.
	/// </summary>
	[ObservableProperty] private int _pageIndex;

	/// <summary>Occurs when tutorial is completed.</summary>
	public override event EventHandler HasFinished;

	/// <inheritdoc cref="ITutorial.TutorialNumber"/>
	public override int TutorialNumber { get; }

	/// <summary>
	/// Get the descriptions of the current tutorial.
	/// </summary>
	public ObservableCollection<TutorialContentViewModel> Pages { get; }

	/// <summary>
	/// Gets the partial tutorials.
	/// </summary>
	public IList<PartialTutorial> PartialTutorials { get; }

	/// <inheritdoc />
	public override bool HasPartialTutorials => PartialTutorials.Count > 0;

	/// <summary>
	/// Initializes a new instance of the <see cref="Tutorial"/> class.
	/// </summary>
	/// <param name="index">The index of the tutorial.</param>
	/// <param name="titleKey">The key to the title in the localization.</param>
	/// <param name="tutorialContentViewModels">The small descriptions for the tutorial.</param>
	/// <param name="manager">The localization manager.</param>
	/// <param name="settingsService">The settings service.</param>
	/// <param name="partialTutorials">The collection of partial tutorials.</param>
	public Tutorial(int index, string titleKey, IList<TutorialContentViewModel> tutorialContentViewModels, ILocalizationManager manager, ISettingsService settingsService, IList<PartialTutorial> partialTutorials = null) : base(titleKey, manager, settingsService)
	{
		// Callers pass a zero-based index; the number shown is one-based, so index 0 gives
		// tutorial 1.
		TutorialNumber = index + 1;
		Pages = new ObservableCollection<TutorialContentViewModel>(tutorialContentViewModels);
		// A null argument becomes an empty list, so HasPartialTutorials is false rather than
		// throwing.
		PartialTutorials = partialTutorials ?? new List<PartialTutorial>();

		foreach (TutorialContentViewModel tutorialContentViewModel in Pages)
		{
			// Visiting any page can complete a partial tutorial or the whole tutorial, so each
			// page's changes are watched.
			tutorialContentViewModel.PropertyChanged += OnTutorialContentViewModelPropertyChanged;
		}

		foreach (PartialTutorial partialTutorial in PartialTutorials)
		{
			// Partial tutorials are created before their parent, so the back link can only be set
			// here.
			partialTutorial.ParentTutorial = this;
		}
	}

	// Methods
	[RelayCommand]
	public void GoBack()
	{
		// On the first page, going back leaves the tutorial instead of moving.
		if (PageIndex > 0)
		{
			PageIndex--;
			return;
		}

		WeakReferenceMessenger.Default.Send(new EventMessage<StaticPages>(this, StaticPages.MixingTable));
	}

	[RelayCommand]
	public void GoNext()
	{
		// Moves forward until the last page; only a Next on the last page finishes or closes the
		// tutorial.
		if (PageIndex < Pages.Count - 1)
		{
			PageIndex++;
			return;
		}

		// With partial tutorials, a Next on the last page completes the tutorial only once every
		// partial tutorial is completed; otherwise the view still closes.
		if (!HasPartialTutorials || PartialTutorials.All(p => p.IsCompleted))
		{
			IsCompleted = true;
			HasFinished?.Invoke(this, EventArgs.Empty);
		}

		// Close tutorial view
		WeakReferenceMessenger.Default.Send(new EventMessage<StaticPages>(this, StaticPages.MixingTable));
		// Reset after closing so the next time the tutorial opens it starts on the first page.
		PageIndex = 0;
	}

	private void OnTutorialContentViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Only a page turning visited matters; other property changes and a reset to not visited
		// leave completion alone.
		if (e.PropertyName != nameof(TutorialContentViewModel.HasBeenVisited) || !((TutorialContentViewModel)sender).HasBeenVisited)
		{
			return;
		}

		UpdateIsCompletedStates();
	}

	private void UpdateIsCompletedStates()
	{
		foreach (PartialTutorial tutorial in PartialTutorials)
		{
			// Completed partial tutorials are skipped, so completion is never taken back here.
			if (tutorial.IsCompleted)
			{
				continue;
			}

			// Checks the inclusive range StartIndex to EndIndex; for the ducking section 2..3 this
			// takes 3 - 2 + 1 = 2 pages.
			tutorial.IsCompleted = Pages
				.Skip(tutorial.StartIndex)
				.Take(tutorial.EndIndex - tutorial.StartIndex + 1)
				.All(p => p.HasBeenVisited);
		}

		// Completion only moves from false to true here; a completed tutorial stays completed when
		// pages are reset.
		if (!IsCompleted)
		{
			IsCompleted = Pages.All(p => p.HasBeenVisited);
		}
	}
}
