/*
 * Pushes the fields of one soundboard section view model (the data root) into the controls of a
 * single section template: visibility, margin, opacity, accessible names, tooltips, glyphs, item
 * source, and Tag and CommandParameter references back to the section. Update_ is the entry point.
 * It feeds each property into an Update_ method per property; plain booleans become Visible or
 * Collapsed and are written at once, while values computed by a static function of
 * NavigationPageSoundboard are queued in PendingFunctionBindings under a fixed key. CompleteUpdate
 * then runs each queued Invoke_ method, which reads its inputs fresh through the TryGet_ helpers
 * and writes the result. Each step acts only when the phase has one of the bits tested by the
 * shared mask.
 */
namespace Obvoto.WaveLink.Views.Navigation
{
internal sealed partial class NavigationPageSoundboard
{
  private partial class NavigationPageSoundboard_obj109_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INavigationPageSoundboard_Bindings
  {
    /// <summary>
    /// Root accessor for every TryGet_ property reader. It returns true even when dataRoot is null,
    /// so each caller checks the object for null itself.
    /// </summary>
    private bool TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel val)
    {
      val = dataRoot;
      return true;
    }
    /// <summary>
    /// Every TryGet_ reader below follows the same pattern: it returns false with the type's
    /// default value when dataRoot is null, and true with the current property value otherwise.
    /// Invoke_ methods chain these with &amp;&amp;, so a null root skips the write and leaves the
    /// control unchanged.
    /// </summary>
    private bool TryGet_IsAllSounds(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsAllSounds;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_IsDropTarget(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsDropTarget;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_IsCollapsed(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsCollapsed;
        return true;
      }
      val = default;
      return false;
    }
    /// <summary>
    /// Returns true even when Name itself is null, as long as the root exists. The null-name case
    /// is filtered earlier, in Update_Name, which never queues the name-based functions.
    /// </summary>
    private bool TryGet_Name(out string val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.Name;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_IsUncategorised(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsUncategorised;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_IsRenaming(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsRenaming;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_CanShuffle(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.CanShuffle;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_IsHovered(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.IsHovered;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_CanReorder(out bool val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.CanReorder;
        return true;
      }
      val = default;
      return false;
    }
    private bool TryGet_Count(out int val)
    {
      if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj) && obj is not null)
      {
        val = obj.Count;
        return true;
      }
      val = default;
      return false;
    }
    /// <summary>
    /// Runs at CompleteUpdate time, so it reads IsDragSource from the live root rather than from
    /// the value passed when the binding was queued.
    /// </summary>
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845(int phase)
    {
      if (TryGet_IsDragSource(out bool val))
      {
        double bindValue = (( NavigationPageSoundboard.DragSourceOpacity(val))); 
        // The mask is bits 0, 31 and 30. For example, phase 1 gives 1 & mask = 1, so the write
        // happens, while phase 2 gives 0 and nothing is written.
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          // obj109 is reached through its Target. If that is null or not a StackPanel, the opacity
          // write is skipped and no exception is thrown.
          if (((obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel) != null))
          {
            global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, bindValue);
          }
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047(int phase)
    {
      if (TryGet_IsAllSounds(out bool val))
      {
        global::Microsoft.UI.Xaml.Thickness bindValue = (( NavigationPageSoundboard.SectionBodyMargin(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(obj111, bindValue);
        }
      }
    }
    /// <summary>
    /// Needs both readers to succeed. The &amp;&amp; chain stops at the first false, so with a null
    /// root neither flag is read and the visibility stays as it was.
    /// </summary>
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523(int phase)
    {
      if (TryGet_IsDropTarget(out bool val) && TryGet_IsCollapsed(out bool val2))
      {
        global::Microsoft.UI.Xaml.Visibility bindValue = (( NavigationPageSoundboard.VisibleWhenBoth(val, val2))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj141, bindValue);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(int phase)
    {
      // Three inputs feed one string, which is used as both the accessible name and the tooltip of
      // obj142. A change to Name, IsUncategorised or IsCollapsed re-queues this function.
      if (TryGet_Name(out string val) && TryGet_IsUncategorised(out bool val2) && TryGet_IsCollapsed(out bool val3))
      {
        string bindValue = (( NavigationPageSoundboard.SectionToggleName(val, val2, val3))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj142, bindValue, null);
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj142, bindValue, null);
        }
      }
    }
    /// <summary>
    /// Uses the same VisibleWhenFalse function as the two methods after it, but with IsAllSounds as
    /// input and obj142 as target. The numeric suffix tells the three apart as dictionary keys.
    /// </summary>
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047(int phase)
    {
      if (TryGet_IsAllSounds(out bool val))
      {
        global::Microsoft.UI.Xaml.Visibility bindValue = (( NavigationPageSoundboard.VisibleWhenFalse(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          // obj142 also receives a visibility from VisibleWhenBoth? No: that one goes to obj141.
          // obj142 gets its visibility only from this IsAllSounds binding, and its name and
          // tooltip from SectionToggleName.
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj142, bindValue);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3492212276(int phase)
    {
      if (TryGet_IsRenaming(out bool val))
      {
        global::Microsoft.UI.Xaml.Visibility bindValue = (( NavigationPageSoundboard.VisibleWhenFalse(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj143, bindValue);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleTooltip_3545930490(int phase)
    {
      // Four inputs are needed, and all four readers must succeed before ShuffleTooltip is called.
      // A change to any of Name, IsUncategorised, IsAllSounds or CanShuffle re-queues it.
      if (TryGet_Name(out string val) && TryGet_IsUncategorised(out bool val2) && TryGet_IsAllSounds(out bool val3) && TryGet_CanShuffle(out bool val4))
      {
        string bindValue = (( NavigationPageSoundboard.ShuffleTooltip(val, val2, val3, val4))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj145, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionReorderName_62725275(int phase)
    {
      // One computed string goes to two controls: the tooltip of obj146 and the accessible name of
      // obj154.
      if (TryGet_Name(out string val))
      {
        string bindValue = (( NavigationPageSoundboard.SectionReorderName(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj146, bindValue, null);
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj154, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_HandleVisibility_2182036574(int phase)
    {
      // The handle's visibility depends on both hover state and reorder permission. It is
      // re-evaluated when the whole root is refreshed in Update_.
      if (TryGet_IsHovered(out bool val) && TryGet_CanReorder(out bool val2))
      {
        global::Microsoft.UI.Xaml.Visibility bindValue = (( NavigationPageSoundboard.HandleVisibility(val, val2))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj146, bindValue);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionMoreName_62725275(int phase)
    {
      if (TryGet_Name(out string val))
      {
        string bindValue = (( NavigationPageSoundboard.SectionMoreName(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj147, bindValue, null);
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj147, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3414737661(int phase)
    {
      if (TryGet_IsUncategorised(out bool val))
      {
        global::Microsoft.UI.Xaml.Visibility bindValue = (( NavigationPageSoundboard.VisibleWhenFalse(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj147, bindValue);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteCategoryHint_2002596872(int phase)
    {
      // DeleteCategoryHint returns object rather than string, and the result is passed straight to
      // the tooltip setter without conversion.
      if (TryGet_Count(out int val))
      {
        object bindValue = (( NavigationPageSoundboard.DeleteCategoryHint(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj153, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleHelpText_2633423376(int phase)
    {
      if (TryGet_CanShuffle(out bool val))
      {
        string bindValue = (( NavigationPageSoundboard.ShuffleHelpText(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_HelpText(obj155, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleName_1439759517(int phase)
    {
      // ShuffleName and SectionTitle take the same three inputs in the same order, which is why
      // their keys share a suffix. They still have separate keys and run separately.
      if (TryGet_Name(out string val) && TryGet_IsUncategorised(out bool val2) && TryGet_IsAllSounds(out bool val3))
      {
        string bindValue = (( NavigationPageSoundboard.ShuffleName(val, val2, val3))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj155, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionTitle_1439759517(int phase)
    {
      if (TryGet_Name(out string val) && TryGet_IsUncategorised(out bool val2) && TryGet_IsAllSounds(out bool val3))
      {
        string bindValue = (( NavigationPageSoundboard.SectionTitle(val, val2, val3))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj157, bindValue, null);
        }
      }
    }
    private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionChevronGlyph_550305313(int phase)
    {
      if (TryGet_IsCollapsed(out bool val))
      {
        string bindValue = (( NavigationPageSoundboard.SectionChevronGlyph(val))); 
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj159, bindValue, null);
        }
      }
    }
    /// <summary>
    /// Drains the work queued during an update. The dictionary is swapped for a new empty one
    /// before any function runs, so a function queued while these run lands in the fresh dictionary
    /// and is not run in this pass. Because entries are keyed by name, a function queued by several
    /// properties runs only once.
    /// </summary>
    private void CompleteUpdate(int phase)
    {
      global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> pendingBindingFunctions = PendingFunctionBindings;
      PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
      // Each delegate receives the same phase that started the update, so its own mask check
      // matches the check that queued it.
      foreach (InvokeFunctionDelegate item in pendingBindingFunctions.Values)
      {
        item(phase);
      }
      // After the function bindings run, every element waiting in UnloadedElementsToUpdate is
      // handed to UpdateUnloadedElement until the queue is empty.
      while (UnloadedElementsToUpdate.Count > 0)
      {
        UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
      }
    }
    /// <summary>
    /// Full refresh of the template from the section object. Property values are pushed first,
    /// which queues function bindings. Then the Tag and CommandParameter references are set, every
    /// function binding is queued again, and finally CompleteUpdate runs all of them.
    /// </summary>
    private void Update_(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel obj, int phase)
    {
      // Child listeners are re-pointed before the null check, so a null section also clears or
      // replaces the listeners attached to the previous object.
      this.bindingsTracking.UpdateChildListeners_(obj);
      if (obj is not null)
      {
        if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
        {
          // With a null section none of these run, so direct bindings such as obj110 visibility or
          // the obj112 item source keep their last values.
          Update_IsDragSource((obj.IsDragSource), phase);
          Update_IsVisible((obj.IsVisible), phase);
          Update_IsDropSpotBefore((obj.IsDropSpotBefore), phase);
          Update_IsAllSounds((obj.IsAllSounds), phase);
          Update_IsExpanded((obj.IsExpanded), phase);
          Update_Pads((obj.Pads), phase);
          Update_IsEmptyHintVisible((obj.IsEmptyHintVisible), phase);
          Update_IsDropTarget((obj.IsDropTarget), phase);
          Update_IsCollapsed((obj.IsCollapsed), phase);
          Update_Name((obj.Name), phase);
          Update_IsUncategorised((obj.IsUncategorised), phase);
          Update_IsRenaming((obj.IsRenaming), phase);
          Update_EditName((obj.EditName), phase);
          Update_CanShuffle((obj.CanShuffle), phase);
          Update_IsHovered((obj.IsHovered), phase);
          Update_CanReorder((obj.CanReorder), phase);
          Update_CanMoveUp((obj.CanMoveUp), phase);
          Update_CanMoveDown((obj.CanMoveDown), phase);
          Update_Count((obj.Count), phase);
          Update_DropSpotLabel((obj.DropSpotLabel), phase);
        }
      }
      // This mask leaves out bit 30. For example, phase 1 << 30 passes the other checks but skips
      // these reference writes, while phase 1 performs them.
      if ((phase & ((1 << 0) | (1 << 31))) != 0)
      {
        if (( obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel ) != null)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, obj, null);
        }
        // The section object itself, not a property of it, becomes the command parameter of
        // obj142, obj143 and obj155 and the Tag of most section controls. Handlers can then find
        // the section from the sender.
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj142, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj143, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj143, obj, null);
        // obj144 may not exist yet when the update runs. In that case its Tag value is kept in
        // obj144TagDeferredValue so it is not lost.
        if (obj144 != null)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj144, obj, null);
        }
        else
        {
          obj144TagDeferredValue = obj;
        }
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj146, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj149, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj150, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj151, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj152, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj153, obj, null);
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj155, obj, null);
      }
      // These calls queue every function binding regardless of which properties changed, so a full
      // refresh recomputes all derived values. Duplicates of entries already queued above just
      // overwrite the same keys.
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3492212276(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleTooltip_3545930490(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionReorderName_62725275(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_HandleVisibility_2182036574(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionMoreName_62725275(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3414737661(phase);
      // Icon bindings receive a fixed glyph string literal instead of a value read from the
      // section.
      Update_Obvoto_Icons_ObvotoIcons_More_Outlined_M("\uEE81", phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteCategoryHint_2002596872(phase);
      Update_Obvoto_Icons_ObvotoIcons_Drag_Outlined_M("\uEBB6", phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleHelpText_2633423376(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleName_1439759517(phase);
      Update_Obvoto_Icons_ObvotoIcons_Shuffle_Outlined_L("\uEF90", phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionTitle_1439759517(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionChevronGlyph_550305313(phase);
      // Must come last, after all queuing above, or the queued functions would not run until a
      // later update.
      CompleteUpdate(phase);
    }
    /// <summary>
    /// IsDragSource has no direct target; its value is ignored and only the opacity function is
    /// queued, to be read fresh later.
    /// </summary>
    private void Update_IsDragSource(bool obj, int phase)
    {
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845(phase);
    }
    /// <summary>
    /// Every Update_ method that queues a function follows the same pattern: the delegate is stored
    /// under a constant key only when the phase passes the mask. Storing it again simply overwrites
    /// the entry.
    /// </summary>
    private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845(int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DragSourceOpacity_1311540845;
      }
    }
    /// <summary>
    /// Each boolean that binds to visibility goes through a cast step: true becomes Visible and
    /// false becomes Collapsed. The result is then written to a single control; here that control
    /// is the obj109 StackPanel.
    /// </summary>
    private void Update_IsVisible(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        Update_IsVisible_Cast_IsVisible_To_Visibility((obj) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
      }
    }
    private void Update_IsVisible_Cast_IsVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        // Same Target check as the opacity binding: no write happens when obj109 does not yield a
        // StackPanel.
        if (( obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel ) != null)
        {
          global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj109.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, obj);
        }
      }
    }
    private void Update_IsDropSpotBefore(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        Update_IsDropSpotBefore_Cast_IsDropSpotBefore_To_Visibility((obj) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
      }
    }
    private void Update_IsDropSpotBefore_Cast_IsDropSpotBefore_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj110, obj);
      }
    }
    /// <summary>
    /// IsAllSounds feeds five derived values, so a change to it re-queues all five.
    /// </summary>
    private void Update_IsAllSounds(bool obj, int phase)
    {
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleTooltip_3545930490(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleName_1439759517(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionTitle_1439759517(phase);
    }
    private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047(int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionBodyMargin_3256597047;
      }
    }
    private void Update_IsExpanded(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        Update_IsExpanded_Cast_IsExpanded_To_Visibility((obj) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
      }
    }
    private void Update_IsExpanded_Cast_IsExpanded_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj111, obj);
      }
    }
    /// <summary>
    /// The collection listeners are moved to the new collection before the phase check, even when
    /// the item source itself is not set in this phase. A null collection still passes through to
    /// the setter.
    /// </summary>
    private void Update_Pads(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel> obj, int phase)
    {
      this.bindingsTracking.UpdateChildListeners_Pads(obj);
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        // The collection goes to obj112 through a setter specific to this view's resources, not
        // through a standard ItemsSource property.
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_ItemsRepeaterSource_WhileLoaded(obj112, obj, null);
      }
    }
    private void Update_IsEmptyHintVisible(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        Update_IsEmptyHintVisible_Cast_IsEmptyHintVisible_To_Visibility((obj) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
      }
    }
    private void Update_IsEmptyHintVisible_Cast_IsEmptyHintVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj113, obj);
      }
    }
    /// <summary>
    /// IsDropTarget is used only by VisibleWhenBoth, together with IsCollapsed.
    /// </summary>
    private void Update_IsDropTarget(bool obj, int phase)
    {
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523(phase);
    }
    /// <summary>
    /// IsCollapsed feeds three derived values: the drop-target visibility, the toggle's accessible
    /// name and tooltip, and the chevron glyph.
    /// </summary>
    private void Update_IsCollapsed(bool obj, int phase)
    {
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionChevronGlyph_550305313(phase);
    }
    private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523(int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenBoth_1935877523;
      }
    }
    /// <summary>
    /// A null Name queues none of its six dependent functions. Controls that show the name
    /// therefore keep their previous text until a non-null name arrives or a full refresh queues
    /// them again.
    /// </summary>
    private void Update_Name(string obj, int phase)
    {
      if (obj is not null)
      {
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(phase);
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleTooltip_3545930490(phase);
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionReorderName_62725275(phase);
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionMoreName_62725275(phase);
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleName_1439759517(phase);
        Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionTitle_1439759517(phase);
      }
    }
    /// <summary>
    /// IsUncategorised feeds five functions, including the visibility of obj147, which
    /// VisibleWhenFalse computes from this flag.
    /// </summary>
    private void Update_IsUncategorised(bool obj, int phase)
    {
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleTooltip_3545930490(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3414737661(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShuffleName_1439759517(phase);
      Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionTitle_1439759517(phase);
    }
    private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489(int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489;
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SectionToggleName_3467197489;
      }
    }
    /// <summary>
    /// This entry is keyed separately from the other two VisibleWhenFalse bindings, because each
    /// one targets a different control and uses a different input.
    /// </summary>
    private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047(int phase)
    {
      if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
      {
        PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3256597047;
      }
    }
  }
}
}
