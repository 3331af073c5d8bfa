/*
 * Writes the DisplayName of one CameraFormatOption into the Text of a single TextBlock in a data
 * template. A list container drives it through ProcessBindings with a phase number. Phase 0 stores
 * the item as the data root and detaches the element's DataContextChanged handler, so later data
 * context changes on that element no longer trigger updates. Outside a container,
 * DataContextChanged or Initialize call Update, which pushes the stored root with the NOT_PHASED
 * flag. The TextBlock is held only weakly, so every write first checks that the element is still
 * alive.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Markup;
using Windows.Foundation;
using Windows.Globalization.DateTimeFormatting;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.ViewModels;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Settings.Format;

namespace Obvoto.Studio.Ui
{
  public partial class CommonDataTemplates
  {
    /// <summary>
    /// Subscribes to no change events: the TextBlock is written only when an update is requested,
    /// not when DisplayName later changes on the option.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class CommonDataTemplates_obj36_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
            /// <summary>
            /// Last non-null item given to SetDataRoot; Update reads it, and a null item never
            /// clears it.
            /// </summary>
            global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption dataRoot;
            bool initialized = false;
            
            /// <summary>
            /// Flag bits sit above any phase bit, because phase p is passed as 1 &lt;&lt; p. Bit 31
            /// marks a full update that ignores phasing and bit 30 a data change. Both pass every
            /// phase check below.
            /// </summary>
            const int NOT_PHASED = (1 << 31);
            const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Set on the first phase 0 so that the DataContextChanged handler is removed only
            /// once.
            /// </summary>
            bool removedDataContextHandler = false;


            // Bound obj36 as TextBlock class type
            System.WeakReference obj36; 

        public CommonDataTemplates_obj36_Bindings()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 36:
                    // Held as a weak reference so this binding object does not keep the TextBlock
                    // alive; each use re-reads Target and checks it for null.
                    obj36 = new System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                    break;
                default:
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // This template has no nested binding connectors, so null is returned for every id.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null new data context is ignored and leaves the previous root and text in place.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            // This code path is not used for this kind of data template.
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            // nextPhase comes back as -1 because every binding is handled in phase 0, so the
            // container schedules no further pass for this item.
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            Recycle();
        }

        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0)
            {
                nextPhase = -1;
                SetDataRoot(item);
                       // The container now supplies items directly, so the data-context path is
                       // unhooked to keep the two from both updating the block.
                       if(!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.TextBlock element36 = obj36.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                            if (element36 != null)
                            {
                              element36.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                // Marks the template as filled so that a later Initialize does not repeat the
                // update.
                initialized = true;
            }

            // Runs on every phase, but only phase 0 (mask 1) passes the DisplayName check. For
            // example, phase 1 gives mask 2 and writes nothing.
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption>(item), 1 << phase);
        }

        public void Recycle()
        {
        }

        public void Initialize()
        {
            // Only the first call before any update does work; after Update or phase 0 this is a
            // no-op.
            if (!initialized)
            {
                Update();
            }
        }

        public void Update()
        {
            // NOT_PHASED makes every phase-gated setter run, whatever phase the container last
            // reached.
            Update_(this.dataRoot, NOT_PHASED);
            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            // No element in this template loads lazily, so any id is rejected.
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            if (newDataRoot != null)
            {
                // Returns true only for a non-null root, which tells DataContextChangedHandler to
                // refresh.
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption>(newDataRoot);
                return true;
            }

            return false;
        }

        
        // Update all of the IDataTemplateComponent / IComponentConnector properties.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption obj, int phase)
        {
           if (obj != null)
           {
               // A null item skips all writes, so the block keeps its previous text.
               if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
               {
                Update_DisplayName( obj.DisplayName , phase);

               }

           }


        }
        private void Update_DisplayName(global::System.String obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                 // Skips the write when the TextBlock has been collected.
                 if(obj36.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                 {
                       CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj36.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj, null) ;
           
                 }

             }
        }
    }
  }
}
