/*
 * Exposes a StabilityModel's current stability for binding: the constructor subscribes to the
 * model's StabilityChanged event, Init pulls the starting value, and each real change raises
 * PropertyChanged through the dispatcher queue.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using static Obvoto.WaveCast.Services.WaveCastAPI;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obvoto.WaveCast.ViewModels
{
    public class StabilityViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IDispatcherQueueWrapper DispatcherQueue;
        private Stability currentStability;
        private readonly StabilityModel Model;

        public StabilityViewModel(IDispatcherQueueWrapper dispatcher, StabilityModel model)
        {
            DispatcherQueue = dispatcher;
            Model = model;

            // Model updates go through the setter, so they get the same duplicate filtering and
            // dispatching.
            Model.StabilityChanged += (stability) =>
            {
                CurrentStability = stability;
            };
        }

        public void Init()
        {
            CurrentStability = Model.GetCurrentStability();
        }

        public Stability CurrentStability
        {
            get => currentStability;
            set
            {
                // Values that compare equal are dropped, so repeated values raise no notification.
                if (value != currentStability)
                { 
                    currentStability = value; 
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The event is raised inside the enqueued callback, so subscribers get it on the
        /// dispatcher queue.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null) => DispatcherQueue.TryEnqueue(() => { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); });
    }
}
