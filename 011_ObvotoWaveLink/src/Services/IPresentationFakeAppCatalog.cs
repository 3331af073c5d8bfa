using System;
using System.Collections.Generic;


namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Per-app overrides for the presentation Preview Mode's display representations.
    /// </summary>
    public interface IPresentationFakeAppCatalog
    {
        /// <summary>Fake apps that are unassigned. Empty outside Preview Mode.</summary>
        IReadOnlyList<AppLogic.Services.Mocks.PresentationFakeApp> VisibleFakeApps { get; }

        /// <summary>Raised whenever the catalog changes.</summary>
        event EventHandler Changed;

        /// <summary>Whether a fake app has been moved onto an input tile.</summary>
        bool IsInChannel(AppLogic.Services.Mocks.PresentationFakeApp fakeApp);

        /// <summary>Moves a fake app onto an input tile.</summary>
        void MoveToChannel(string fakeAppId, string inputId);
    }
}
