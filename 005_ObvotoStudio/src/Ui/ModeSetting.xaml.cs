/*
 * Binds one CameraFormatOption to a row template. DisplayName goes to a TextBlock, and IsSdr and
 * IsHdr decide whether two Border tags are loaded. Each Border is paired with a TextBlock that
 * shows SdrTag or HdrTag. A true flag realizes its Border by looking its name up on the root Grid,
 * and a false flag unloads the Border and drops the references to it and its TextBlock. Tag text
 * that arrives while its TextBlock is not loaded is kept in a deferred field and written in
 * Connect when the element is created. Every update ends by draining any queued element ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
    /// Keeps one deferred field per lazily loaded element, so values survive while that element is
    /// unloaded and reappear when it is loaded again.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class CommonDataTemplates_obj39_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
            /// <summary>
            /// Last non-null item; Update reads it.
            /// </summary>
            global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption dataRoot;
            bool initialized = false;
            
            /// <summary>
            /// Phase p is passed as 1 &lt;&lt; p, so these high bits never collide with a phase
            /// bit; both pass every phase check below.
            /// </summary>
            const int NOT_PHASED = (1 << 31);
            const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Set on the first phase 0 so that the DataContextChanged handler is detached only
            /// once.
            /// </summary>
            bool removedDataContextHandler = false;

            /// <summary>
            /// Element ids waiting for UpdateUnloadedElement; CompleteUpdate empties the queue at
            /// the end of Update_.
            /// </summary>
            private global::System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new global::System.Collections.Generic.Queue<int>();

            // Bound obj39 as Grid class type
            System.WeakReference obj39; 

            // Bound obj40 as TextBlock class type
            global::Microsoft.UI.Xaml.Controls.TextBlock obj40; 

            // Bound obj41 as Border class type
            global::Microsoft.UI.Xaml.Controls.Border obj41; 
            /// <summary>
            /// Last IsSdr value; UpdateUnloadedElement reads it to choose between loading and
            /// unloading Border 41.
            /// </summary>
            bool obj41LoadDeferredValue = false;

            // Bound obj42 as Border class type
            global::Microsoft.UI.Xaml.Controls.Border obj42; 
            /// <summary>
            /// Last IsHdr value, read the same way for Border 42.
            /// </summary>
            bool obj42LoadDeferredValue = false;

            // Bound obj43 as TextBlock class type
            global::Microsoft.UI.Xaml.Controls.TextBlock obj43; 
            /// <summary>
            /// HdrTag text held while obj43 is unloaded. It is filled by Update_HdrTag or by
            /// DisconnectUnloadedObject from the element's current text, and applied in Connect.
            /// </summary>
            string obj43TextDeferredValue = default(string);

            // Bound obj44 as TextBlock class type
            global::Microsoft.UI.Xaml.Controls.TextBlock obj44; 
            /// <summary>
            /// SdrTag text held while obj44 is unloaded, handled the same way.
            /// </summary>
            string obj44TextDeferredValue = default(string);

        public CommonDataTemplates_obj39_Bindings()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 39:
                    // Only the root Grid is held weakly; the loadable children are held directly
                    // so that unloading can null them explicitly.
                    obj39 = new System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 40:
                    obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 41:
                    obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 42:
                    obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 43:
                    obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    // Applies text that arrived before the element existed. For example, HdrTag
                    // set while HdrTagBorder was unloaded is stored in obj43TextDeferredValue and
                    // shows up here once FindName creates the TextBlock.
                    if (obj43 != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj43, obj43TextDeferredValue, null);
                    }


                    break;
                case 44:
                    obj44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    if (obj44 != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj44, obj44TextDeferredValue, null);
                    }


                    break;
                default:
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No nested connectors exist, so every id yields null.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null data context is ignored, leaving the previous values displayed.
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
            // nextPhase comes back as -1 because every binding runs in phase 0.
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
                       // Detached on the first phase 0 so that container updates and
                       // DataContextChanged do not both drive the row.
                       if(!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Grid element39 = obj39.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element39 != null)
                            {
                              element39.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                initialized = true;
            }

            // Only phase 0, mask 1, passes the setters' checks; later phases reach Update_ only to
            // run CompleteUpdate.
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption>(item), 1 << phase);
        }

        public void Recycle()
        {
        }

        public void Initialize()
        {
            if (!initialized)
            {
                // Skipped once phase 0 or Update has run.
                Update();
            }
        }
        private void CompleteUpdate(int phase)
        {
            // Processes queued ids in first-in, first-out order until the queue is empty.
            while (UnloadedElementsToUpdate.Count > 0)
            {
                UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
            }
        }
        public void Update()
        {
            // NOT_PHASED lets every setter run, whatever phase the container last reached.
            Update_(this.dataRoot, NOT_PHASED);
            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            // Unloading a Border also disconnects its paired TextBlock: 41 cascades to 44, and 42
            // to 43. Ids outside 41–44 throw ArgumentException.
            switch (connectionId)
            {
                case 41:
                    if(obj41 != null)
                    {
                        obj41 = null;
                    }
                    DisconnectUnloadedObject(44);
                    break;
                case 42:
                    if(obj42 != null)
                    {
                        obj42 = null;
                    }
                    DisconnectUnloadedObject(43);
                    break;
                case 43:
                    if(obj43 != null)
                    {
                        // The current text is saved before the reference is dropped, so that a
                        // later reload shows the same text through Connect.
                        obj43TextDeferredValue = obj43.Text;
                        obj43 = null;
                    }


                    break;
                case 44:
                    if(obj44 != null)
                    {
                        obj44TextDeferredValue = obj44.Text;
                        obj44 = null;
                    }


                    break;
                default:
                throw new global::System.ArgumentException("Invalid connectionId.");
            }
        }

        private void UpdateUnloadedElement(int connectionId)
        {
            switch (connectionId)
            {
                case 41:
                // Re-checks the last flag. If it is now true, the Border is realized through
                // FindName instead, and the method returns without disconnecting.
                if(obj41LoadDeferredValue == true)
                {
                    global::Microsoft.UI.Xaml.Controls.Grid loadedValue = obj39.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                    object element41 = loadedValue.FindName("SdrTagBorder");
                    return;
                }
                if(obj41 != null)
                {
                    // Removes the Border from the visual tree before its references are dropped.
                    global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj41);
                }
                DisconnectUnloadedObject(41);
                break;

                case 42:
                // Same decision for the HDR tag, driven by the last IsHdr value.
                if(obj42LoadDeferredValue == true)
                {
                    global::Microsoft.UI.Xaml.Controls.Grid loadedValue = obj39.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                    object element42 = loadedValue.FindName("HdrTagBorder");
                    return;
                }
                if(obj42 != null)
                {
                    global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj42);
                }
                DisconnectUnloadedObject(42);
                break;
                default:
                throw new global::System.ArgumentException("Invalid connectionId.");
            }

        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            if (newDataRoot != null)
            {
                // Returns true only for a non-null root, which is what makes
                // DataContextChangedHandler refresh.
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption>(newDataRoot);
                return true;
            }

            return false;
        }

        
        // Update all of the IDataTemplateComponent / IComponentConnector properties.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption obj, int phase)
        {
           // A null item skips all setters but still reaches CompleteUpdate below.
           if (obj != null)
           {
               if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
               {
               Update_DisplayName( obj.DisplayName , phase);
               Update_IsSdr( obj.IsSdr , phase);
               Update_IsHdr( obj.IsHdr , phase);
               // The tag texts are set after the flags, so a Border that IsSdr or IsHdr just
               // loaded already has its TextBlock connected and receives the text directly.
               Update_HdrTag( obj.HdrTag , phase);
               Update_SdrTag( obj.SdrTag , phase);

               }

           }

            // Runs even when obj is null, so queued ids are processed on every update.
            CompleteUpdate(phase);

        }
        private void Update_DisplayName(global::System.String obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                       // obj40 is not among the ids that can be unloaded, so it is written without
                       // the deferred path.
                       CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj40, obj, null) ;
           

             }
        }
        private void Update_IsSdr(global::System.Boolean obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                 // Stored before acting so that UpdateUnloadedElement sees the latest value.
                 obj41LoadDeferredValue = obj;

                // FindName on the root Grid realizes SdrTagBorder if it is not yet loaded, which
                // then reaches Connect with ids 41 and 44; if it is already loaded, the call only
                // finds it.
                if(obj == true)
                {
                  global::Microsoft.UI.Xaml.Controls.Grid element39 = obj39.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                  object elementAsObject = element39.FindName("SdrTagBorder");

                }
                else
                {
                    if(obj41 != null)
                    {

                       global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj41);


                    }

                    // Clears obj41 and, through the cascade, moves obj44's text into its deferred
                    // field.
                    DisconnectUnloadedObject(41);
                }

             }
        }
        private void Update_IsHdr(global::System.Boolean obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                 // Mirrors Update_IsSdr for HdrTagBorder, ids 42 and 43.
                 obj42LoadDeferredValue = obj;

                if(obj == true)
                {
                  global::Microsoft.UI.Xaml.Controls.Grid element39 = obj39.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                  object elementAsObject = element39.FindName("HdrTagBorder");

                }
                else
                {
                    if(obj42 != null)
                    {

                       global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj42);


                    }

                    // Clears obj42 and, through the cascade, parks obj43's text.
                    DisconnectUnloadedObject(42);
                }

             }
        }
        private void Update_HdrTag(global::System.String obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                 // While HdrTagBorder is unloaded obj43 is null, so the text is parked for Connect
                 // instead.
                 if(obj43 != null)
                 {
                       CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj43, obj, null) ;
           
                 }
                 else
                 {
                    obj43TextDeferredValue = obj;
                 }

             }
        }
        private void Update_SdrTag(global::System.String obj, int phase)
        {
             if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) 
             {
                 // Same as the HDR case: with SdrTagBorder unloaded the text waits in
                 // obj44TextDeferredValue.
                 if(obj44 != null)
                 {
                       CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj44, obj, null) ;
           
                 }
                 else
                 {
                    obj44TextDeferredValue = obj;
                 }

             }
        }
    }
  }
}
