/*
 * Batches property-change notifications. While a scope from CreatePropertyChangeScope is open,
 * each named PropertyChanged the object raises is recorded. Disposing the scope raises one
 * PropertiesChanged event carrying the distinct names. Only one scope exists at a time; it is held
 * in _currentScope and cleared on Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Data;
namespace Obvoto.BaseClasses.WinUI.Helper
{
    public partial class MultiObservableObject : ObservableObject, INotifyPropertiesChanged
    {
        /// <summary>
        /// This event is raised when multiple properties have changed, basically it will provide all properties that changed.
        /// </summary>
        public event EventHandler<PropertiesChangedEventArgs> PropertiesChanged;

        private PropertyChangeScope? _currentScope;

        public bool IsCurrentlyCollectingForPropertiesChangedEvent
        {
            get => _currentScope is not null;
        }

        /// <summary>
        /// always use using so dispose is called and it always remain clear when a scope
        /// is finished checking on property changes
        /// </summary>
        /// <returns></returns>
        protected IDisposable CurrentPropertyChangeScope
        {
            // Null when no scope is open.
            get => _currentScope;
        }

        protected IDisposable CreatePropertyChangeScope()
        {
            // A call while a scope is open returns that same scope, so the first Dispose ends
            // collection for every holder.
            return _currentScope ??= new PropertyChangeScope(this);
        }

        private sealed class PropertyChangeScope : IDisposable
        {
            private readonly MultiObservableObject _multiObservableObject;
            private bool _isDisposed;
            private readonly Lock _sync = new Lock();
            private readonly HashSet<string> _propertiesChanged = new HashSet<string>();

            public PropertyChangeScope(MultiObservableObject multiObservableObject)
            {
                _multiObservableObject = multiObservableObject;
                _multiObservableObject.PropertyChanged += OnPropertyChanged;
            }

            private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
            {
                // Null or empty names are skipped, so they never reach PropertiesChanged.
                if (string.IsNullOrEmpty(e.PropertyName))
                {
                    return;
                }

                lock (_sync)
                {
                    if (_isDisposed)
                    {
                        return;
                    }
                    // Duplicates collapse: raising Name twice in one scope records it once.
                    _propertiesChanged.Add(e.PropertyName);
                }
            }

            public void Dispose()
            {
                IReadOnlySet<string>? propertiesChanged;
                lock (_sync)
                {
                    if (_isDisposed)
                    {
                        return;
                    }
                    _isDisposed = true;
                    // Clearing before PropertiesChanged is raised lets handlers open a fresh
                    // scope.
                    _multiObservableObject._currentScope = null;

                    // The copy gives handlers a snapshot; null when nothing changed, so no event
                    // is raised.
                    propertiesChanged = _propertiesChanged.Count > 0 ? new HashSet<string>(_propertiesChanged) : null;
                }

                // The handler is removed and the event raised outside the lock, so handlers run
                // without holding _sync.
                _multiObservableObject.PropertyChanged -= OnPropertyChanged;
                if (propertiesChanged is not null)
                {
                    _multiObservableObject.PropertiesChanged?.Invoke(_multiObservableObject, new PropertiesChangedEventArgs(propertiesChanged));
                }
            }
        }
    }
}
