// *******************************************************
// *                                                     *
// * WARNING: This is a generated file - do not modify!  *
// *                                                     *
// *******************************************************

namespace Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals
{
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Numerics;
    using global::Windows.UI;

    /// <summary>Script / Teleprompter imagery: document lines with reading focus (Teleprompter).</summary>
    public sealed class ScriptModeAnimation : DependencyObject, IAnimatedVisualSource, IAnimatedVisualSource2
    {
        /// <summary>
        /// Total playback length in 100-nanosecond ticks. 93,333,333 ticks is 9.3333333 seconds,
        /// which equals FrameCount divided by Framerate: 560 / 60 = 9.333 s. The nested visual
        /// class repeats the same value, so the two must be changed together.
        /// </summary>
        internal const long c_durationTicks = 93333333;

        /// <summary>
        /// Default theme colors, all opaque (alpha 255) with equal R, G and B of 137. They repeat
        /// the defaults passed to the three DependencyProperty registrations below, which are what
        /// the properties actually return until something sets them.
        /// </summary>
        internal static readonly global::Windows.UI.Color c_themeBorderPrimary = global::Windows.UI.Color.FromArgb(255, 137, 137, 137);
        internal static readonly global::Windows.UI.Color c_themeContentPrimary = global::Windows.UI.Color.FromArgb(255, 137, 137, 137);
        internal static readonly global::Windows.UI.Color c_themeSurfaceGlass = global::Windows.UI.Color.FromArgb(255, 137, 137, 137);

        /// <summary>Gets or sets the border stroke primary color.</summary>
        public global::Windows.UI.Color BorderPrimary
        {
            get { return (global::Windows.UI.Color)GetValue(BorderPrimaryProperty); }
            set { SetValue(BorderPrimaryProperty, value); }
        }

        /// <summary>Gets or sets the document line color primary.</summary>
        public global::Windows.UI.Color ContentPrimary
        {
            get { return (global::Windows.UI.Color)GetValue(ContentPrimaryProperty); }
            set { SetValue(ContentPrimaryProperty, value); }
        }

        /// <summary>Gets or sets the window glass surface color.</summary>
        public global::Windows.UI.Color SurfaceGlass
        {
            get { return (global::Windows.UI.Color)GetValue(SurfaceGlassProperty); }
            set { SetValue(SurfaceGlassProperty, value); }
        }

        /// <summary>
        /// Composition property set shared by every visual this source creates. It holds one
        /// Vector4 per theme color under the keys "BorderPrimary", "ContentPrimary" and
        /// "SurfaceGlass". It stays null until the first TryCreateAnimatedVisual call; the change
        /// callbacks use ?. so that color changes made before then are only stored on the
        /// dependency properties.
        /// </summary>
        private global::Microsoft.UI.Composition.CompositionPropertySet _themeProperties;

        /// <summary>
        /// Each registration uses the same opaque default color and a change callback that copies
        /// the new value into _themeProperties. Brushes bound to that set by expression then
        /// recolor without rebuilding the visual tree.
        /// </summary>
        public static readonly DependencyProperty BorderPrimaryProperty = DependencyProperty.Register(
            "BorderPrimary",
            typeof(global::Windows.UI.Color),
            typeof(ScriptModeAnimation),
            new PropertyMetadata(global::Windows.UI.Color.FromArgb(255, 137, 137, 137), OnBorderPrimaryChanged));

        public static readonly DependencyProperty ContentPrimaryProperty = DependencyProperty.Register(
            "ContentPrimary",
            typeof(global::Windows.UI.Color),
            typeof(ScriptModeAnimation),
            new PropertyMetadata(global::Windows.UI.Color.FromArgb(255, 137, 137, 137), OnContentPrimaryChanged));

        public static readonly DependencyProperty SurfaceGlassProperty = DependencyProperty.Register(
            "SurfaceGlass",
            typeof(global::Windows.UI.Color),
            typeof(ScriptModeAnimation),
            new PropertyMetadata(global::Windows.UI.Color.FromArgb(255, 137, 137, 137), OnSurfaceGlassChanged));

        /// <summary>
        /// Packs a color into a Vector4 as X=R, Y=G, Z=B, W=A, keeping the 0–255 byte range as
        /// floats. The brush expressions read W first when they rebuild the color. For example, (A
        /// 255, R 137, G 137, B 137) becomes (137, 137, 137, 255) here and returns to ColorRGB(255,
        /// 137, 137, 137) in the expression.
        /// </summary>
        private static System.Numerics.Vector4 ColorAsVector4(global::Windows.UI.Color color)
        {
            return new System.Numerics.Vector4((float)color.R, (float)color.G, (float)color.B, (float)color.A);
        }

        /// <summary>
        /// Runs only when the stored value actually changes. The cast of d cannot fail for
        /// properties registered with this owner type.
        /// </summary>
        private static void OnBorderPrimaryChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            var animatedVisualSource = (ScriptModeAnimation)d;
            // When no visual has been created yet, nothing is written here. EnsureThemeProperties
            // later reads the current property value, so the change is not lost.
            animatedVisualSource._themeProperties?.InsertVector4("BorderPrimary", ColorAsVector4((global::Windows.UI.Color)args.NewValue));
        }

        private static void OnContentPrimaryChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            var animatedVisualSource = (ScriptModeAnimation)d;
            animatedVisualSource._themeProperties?.InsertVector4("ContentPrimary", ColorAsVector4((global::Windows.UI.Color)args.NewValue));
        }

        private static void OnSurfaceGlassChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            var animatedVisualSource = (ScriptModeAnimation)d;
            animatedVisualSource._themeProperties?.InsertVector4("SurfaceGlass", ColorAsVector4((global::Windows.UI.Color)args.NewValue));
        }

        /// <summary>
        /// Creates the shared property set on first use and seeds it from the current dependency
        /// property values, not the static defaults. Later calls return the same set unchanged, so
        /// the compositor argument is only used the first time.
        /// </summary>
        private global::Microsoft.UI.Composition.CompositionPropertySet EnsureThemeProperties(global::Microsoft.UI.Composition.Compositor compositor)
        {
            if (_themeProperties == null)
            {
                _themeProperties = compositor.CreatePropertySet();
                _themeProperties.InsertVector4("BorderPrimary", ColorAsVector4(BorderPrimary));
                _themeProperties.InsertVector4("ContentPrimary", ColorAsVector4(ContentPrimary));
                _themeProperties.InsertVector4("SurfaceGlass", ColorAsVector4(SurfaceGlass));
            }
            return _themeProperties;
        }

        /// <summary>
        /// Convenience overload that discards the diagnostics object, which the other overload
        /// always sets to null.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor)
        {
            object diagnostics = null;
            return TryCreateAnimatedVisual(compositor, out diagnostics);
        }

        /// <summary>
        /// Builds a fresh visual tree on every call, but all the trees bind to the one property set
        /// from EnsureThemeProperties. A single color change therefore reaches every live instance.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor, out object diagnostics)
        {
            diagnostics = null;
            // Must run before the constructor below, which takes _themeProperties as its argument
            // and binds brushes to it while building the tree.
            EnsureThemeProperties(compositor);
            var result = new ScriptModeAnimation_AnimatedVisual(compositor, _themeProperties);
            // Starts the keyframe animations only after the constructor has built the tree.
            // CreateAnimations reads brush and shape fields that the tree construction fills in,
            // so the order of these steps matters.
            result.CreateAnimations();
            return result;
        }

        /// <summary>
        /// At 60 frames per second, 560 frames give the 9.333-second Duration.
        /// </summary>
        public double FrameCount { get { return 560; } }
        public double Framerate { get { return 60; } }
        public TimeSpan Duration { get { return TimeSpan.FromTicks(c_durationTicks); } }
        /// <summary>
        /// Maps a frame to a 0–1 progress value by dividing by the frame count. Frame 280 gives 0.5
        /// and frame 560 gives 1.0. Frames outside 0–560 are not clamped.
        /// </summary>
        public double FrameToProgress(double frameNumber) { return frameNumber / 560; }

        /// <summary>
        /// Returns a new empty dictionary on each read, so callers never share or modify one
        /// instance.
        /// </summary>
        public IReadOnlyDictionary<string, double> Markers
        {
            get
            {
                return new Dictionary<string, double>
                {
                };
            }
        }

        /// <summary>
        /// Accepts only the three theme color names, compared case-sensitively.
        /// </summary>
        public void SetColorProperty(string propertyName, Color value)
        {
            if (propertyName == "BorderPrimary")
            {
                BorderPrimary = value;
            }
            else if (propertyName == "ContentPrimary")
            {
                ContentPrimary = value;
            }
            else if (propertyName == "SurfaceGlass")
            {
                SurfaceGlass = value;
            }
            else
            {
                // Unknown names leave both the dependency properties and the property set
                // untouched.
                return;
            }
            // Writes the set directly as well. The change callback only fires when the value
            // differs from the stored one, and this write keeps the set in step either way once a
            // visual exists.
            if (_themeProperties != null)
            {
                _themeProperties.InsertVector4(propertyName, ColorAsVector4(value));
            }
        }

        public void SetScalarProperty(string propertyName, double value)
        {
        }

        /// <summary>
        /// Owns one instance of the drawing: a 640×400 canvas with a rounded glass window,
        /// seventeen 12-pixel bars that scroll upward inside it, and a border on top. Construction
        /// builds the whole tree through lazily cached factory methods reached from Root().
        /// CreateAnimations then attaches opacity and offset animations, and all of them are driven
        /// by the root's Progress scalar through paused AnimationControllers.
        /// </summary>
        sealed class ScriptModeAnimation_AnimatedVisual : IAnimatedVisual2
        {
            const long c_durationTicks = 93333333;
            readonly global::Microsoft.UI.Composition.Compositor _c;
            global::Microsoft.UI.Composition.AnimationController _animationController_0;
            global::Microsoft.UI.Composition.AnimationController _animationController_1;
            global::Microsoft.UI.Composition.AnimationController _animationController_2;
            /// <summary>
            /// A single expression animation reused for every binding. BindProperty and
            /// BindProperty2 clear and refill it before each StartAnimation.
            /// </summary>
            readonly global::Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Same property set instance as the outer source's _themeProperties, so color changes
            /// made there show up in these brushes.
            /// </summary>
            readonly global::Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_BorderPrimary;
            /// <summary>
            /// Brushes ContentPrimary_01 to _09 each get their own Opacity0 scalar, so each bar can
            /// fade on its own schedule. _00 and _10 have no Opacity0 and stay at fixed alpha.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_00;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_01;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_02;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_03;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_04;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_05;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_06;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_07;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_08;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_09;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_10;
            global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_SurfaceGlass;
            global::Microsoft.UI.Composition.CompositionContainerShape _containerShape;
            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry _roundedRectangle_420x246;
            global::Microsoft.UI.Composition.ContainerVisual _root;
            global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            global::Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;
            global::Microsoft.UI.Composition.StepEasingFunction _stepThenHoldEasingFunction;

            /// <summary>
            /// Binds one property of target to an expression with a single reference parameter.
            /// Clearing first ensures a parameter left from an earlier binding cannot be picked up
            /// by this expression.
            /// </summary>
            void BindProperty(global::Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName, global::Microsoft.UI.Composition.CompositionObject referencedObject)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// Same as BindProperty but with two reference parameters. The ContentPrimary brushes
            /// use it to combine the shared theme color ("_theme") with their own Opacity0 ("my").
            /// </summary>
            void BindProperty2(global::Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName0, global::Microsoft.UI.Composition.CompositionObject referencedObject0, string referenceParameterName1, global::Microsoft.UI.Composition.CompositionObject referencedObject1)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName0, referencedObject0);
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName1, referencedObject1);
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// Every scalar animation gets the full 9.333-second duration. Its key frame positions
            /// are therefore fractions of the whole timeline, read through whichever controller
            /// drives it.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(float initialProgress, float initialValue, global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateScalarKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Vector2 counterpart of the scalar helper, with the same full-length duration. Only
            /// the container shape's Offset animation uses it.
            /// </summary>
            global::Microsoft.UI.Composition.Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation(float initialProgress, global::System.Numerics.Vector2 initialValue, global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateVector2KeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// This overload sets no fill. SpriteShape_19 uses it to draw the border as a stroke
            /// only.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape(global::Microsoft.UI.Composition.CompositionGeometry geometry, global::System.Numerics.Matrix3x2 transformMatrix)
            {
                var result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape(global::Microsoft.UI.Composition.CompositionGeometry geometry, global::System.Numerics.Matrix3x2 transformMatrix, global::Microsoft.UI.Composition.CompositionBrush fillBrush)
            {
                var result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                result.FillBrush = fillBrush;
                return result;
            }

            /// <summary>
            /// Lazily creates the controller for the last bar fade. Its progress is the root's
            /// Progress scaled by 0.9929078. At root Progress 1.0 it reaches only 0.9929078, which
            /// is exactly halfway between that animation's key frames at 0.9858156 and 1.0. The
            /// fade is therefore halfway through its time span when playback ends.
            /// </summary>
            global::Microsoft.UI.Composition.AnimationController AnimationController_0()
            {
                if (_animationController_0 != null) { return _animationController_0; }
                var result = _animationController_0 = _c.CreateAnimationController();
                // Paused so that the controller's position comes only from the bound expression,
                // not from its own clock.
                result.Pause();
                BindProperty(_animationController_0, "Progress", "_.Progress*0.9929078", "_", _root);
                return result;
            }

            /// <summary>
            /// Controller that follows the root's Progress one to one. It drives seven bar fades
            /// and the scrolling offset, so their key frame positions convert directly to frames:
            /// 0.11785714 × 560 = frame 66.
            /// </summary>
            global::Microsoft.UI.Composition.AnimationController AnimationController_1()
            {
                if (_animationController_1 != null) { return _animationController_1; }
                var result = _animationController_1 = _c.CreateAnimationController();
                result.Pause();
                BindProperty(_animationController_1, "Progress", "_.Progress", "_", _root);
                return result;
            }

            /// <summary>
            /// Controller shifted forward by 0.007092198. At root Progress 0 it already sits at
            /// 0.007092198, halfway to the 0.014184397 key frame of the animation it drives. At
            /// root Progress 1.0 it reaches 0.9929078 + 0.007092198 ≈ 1.0.
            /// </summary>
            global::Microsoft.UI.Composition.AnimationController AnimationController_2()
            {
                if (_animationController_2 != null) { return _animationController_2; }
                var result = _animationController_2 = _c.CreateAnimationController();
                result.Pause();
                BindProperty(_animationController_2, "Progress", "_.Progress*0.9929078+0.007092198", "_", _root);
                return result;
            }

            /// <summary>
            /// Opaque white is used only in the mask layer. The composite keeps the bars where this
            /// shape's alpha is present, so its RGB values do not affect what is drawn.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ColorBrush_White()
            {
                return _c.CreateColorBrush(global::Windows.UI.Color.FromArgb(255, 255, 255, 255));
            }

            /// <summary>
            /// Window border color taken straight from the theme with no alpha scaling.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_BorderPrimary()
            {
                if (_themeColor_BorderPrimary != null) { return _themeColor_BorderPrimary; }
                var result = _themeColor_BorderPrimary = _c.CreateColorBrush();
                // ColorRGB takes W (alpha) first, then X, Y, Z (R, G, B), reversing the packing
                // done by ColorAsVector4.
                BindProperty(_themeColor_BorderPrimary, "Color", "ColorRGB(_theme.BorderPrimary.W,_theme.BorderPrimary.X,_theme.BorderPrimary.Y,_theme.BorderPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            /// <summary>
            /// Full-alpha content brush shared by the four lowest bars (SpriteShape_01 to _04).
            /// They never fade within the timeline.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_00()
            {
                if (_themeColor_ContentPrimary_00 != null) { return _themeColor_ContentPrimary_00; }
                var result = _themeColor_ContentPrimary_00 = _c.CreateColorBrush();
                BindProperty(_themeColor_ContentPrimary_00, "Color", "ColorRGB(_theme.ContentPrimary.W,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            /// <summary>
            /// Brushes _01 to _09 are identical apart from their field. Each gets its own instance
            /// so each Opacity0 can run a separate animation.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_01()
            {
                if (_themeColor_ContentPrimary_01 != null) { return _themeColor_ContentPrimary_01; }
                var result = _themeColor_ContentPrimary_01 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                // Starts at 1 so the brush shows the theme alpha unchanged until its animation
                // begins.
                resultProperties.InsertScalar("Opacity0", 1f);
                // Alpha becomes theme alpha × Opacity0. With alpha 255 and Opacity0 fallen to
                // 0.22, the bar is drawn at alpha 56.1. RGB is not scaled.
                BindProperty2(_themeColor_ContentPrimary_01, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_02()
            {
                if (_themeColor_ContentPrimary_02 != null) { return _themeColor_ContentPrimary_02; }
                var result = _themeColor_ContentPrimary_02 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_02, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_03()
            {
                if (_themeColor_ContentPrimary_03 != null) { return _themeColor_ContentPrimary_03; }
                var result = _themeColor_ContentPrimary_03 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_03, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_04()
            {
                if (_themeColor_ContentPrimary_04 != null) { return _themeColor_ContentPrimary_04; }
                var result = _themeColor_ContentPrimary_04 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_04, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_05()
            {
                if (_themeColor_ContentPrimary_05 != null) { return _themeColor_ContentPrimary_05; }
                var result = _themeColor_ContentPrimary_05 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_05, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_06()
            {
                if (_themeColor_ContentPrimary_06 != null) { return _themeColor_ContentPrimary_06; }
                var result = _themeColor_ContentPrimary_06 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_06, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_07()
            {
                if (_themeColor_ContentPrimary_07 != null) { return _themeColor_ContentPrimary_07; }
                var result = _themeColor_ContentPrimary_07 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_07, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_08()
            {
                if (_themeColor_ContentPrimary_08 != null) { return _themeColor_ContentPrimary_08; }
                var result = _themeColor_ContentPrimary_08 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_08, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_09()
            {
                if (_themeColor_ContentPrimary_09 != null) { return _themeColor_ContentPrimary_09; }
                var result = _themeColor_ContentPrimary_09 = _c.CreateColorBrush();
                var resultProperties = result.Properties;
                resultProperties.InsertScalar("Opacity0", 1f);
                BindProperty2(_themeColor_ContentPrimary_09, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", resultProperties);
                return result;
            }

            /// <summary>
            /// Shared by the four highest bars (SpriteShape_14 to _17), which start above the
            /// reading line and are already dimmed.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_10()
            {
                if (_themeColor_ContentPrimary_10 != null) { return _themeColor_ContentPrimary_10; }
                var result = _themeColor_ContentPrimary_10 = _c.CreateColorBrush();
                // Fixed 22% of theme alpha, the same level the animated brushes settle at: 255 ×
                // 0.22 = 56.1.
                BindProperty(_themeColor_ContentPrimary_10, "Color", "ColorRGB(_theme.ContentPrimary.W*0.22,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            /// <summary>
            /// Fill for the glass window behind the bars.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_SurfaceGlass()
            {
                if (_themeColor_SurfaceGlass != null) { return _themeColor_SurfaceGlass; }
                var result = _themeColor_SurfaceGlass = _c.CreateColorBrush();
                // The window fill keeps only 9% of the theme alpha: 255 × 0.09 = 22.95.
                BindProperty(_themeColor_SurfaceGlass, "Color", "ColorRGB(_theme.SurfaceGlass.W*0.09,_theme.SurfaceGlass.X,_theme.SurfaceGlass.Y,_theme.SurfaceGlass.Z)", "_theme", _themeProperties);
                return result;
            }

            /// <summary>
            /// Groups all seventeen bars so that one Offset animation scrolls them together. The
            /// shape is cached because CreateAnimations later animates it through _containerShape.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape()
            {
                if (_containerShape != null) { return _containerShape; }
                _containerShape = _c.CreateContainerShape();
                var result = _containerShape;
                var shapes0 = result.Shapes;
                // Bars are added from the bottom (y = 474) up to the top (y = -166), in 40-pixel
                // steps. Shape order only sets draw order, and the bars do not overlap.
                shapes0.Add(SpriteShape_01());
                shapes0.Add(SpriteShape_02());
                shapes0.Add(SpriteShape_03());
                shapes0.Add(SpriteShape_04());
                shapes0.Add(SpriteShape_05());
                shapes0.Add(SpriteShape_06());
                shapes0.Add(SpriteShape_07());
                shapes0.Add(SpriteShape_08());
                shapes0.Add(SpriteShape_09());
                shapes0.Add(SpriteShape_10());
                shapes0.Add(SpriteShape_11());
                shapes0.Add(SpriteShape_12());
                shapes0.Add(SpriteShape_13());
                shapes0.Add(SpriteShape_14());
                shapes0.Add(SpriteShape_15());
                shapes0.Add(SpriteShape_16());
                // The bars have no transform of their own. Their screen position is their geometry
                // offset plus this container's Offset, which starts at (320, 200), putting each
                // bar's left edge at x = -170 + 320 = 150.
                shapes0.Add(SpriteShape_17());
                return result;
            }

            /// <summary>
            /// Combines two rendered layers: "destination" holds the scrolling bars and "source"
            /// holds the white window shape. The result shows the bars only inside the rounded
            /// window.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionEffectBrush EffectBrush()
            {
                var result = EffectFactory().CreateBrush();
                // The names must match the CompositionEffectSourceParameter names registered in
                // EffectFactory, or the brush has no input to bind.
                result.SetSourceParameter("destination", SurfaceBrush_0());
                result.SetSourceParameter("source", SurfaceBrush_1());
                return result;
            }

            /// <summary>
            /// A new factory is built on each call. EffectBrush, its only caller, runs once per
            /// visual.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionEffectFactory EffectFactory()
            {
                var graphicsEffect = new global::Microsoft.Graphics.Canvas.Effects.CompositeEffect();
                // DestinationIn keeps the destination pixels wherever the source has alpha, scaled
                // by that alpha. Bars outside the rounded rectangle disappear, which clips them as
                // they scroll out of the window.
                graphicsEffect.Mode = global::Microsoft.Graphics.Canvas.CanvasComposite.DestinationIn;
                graphicsEffect.Sources.Add(new global::Microsoft.UI.Composition.CompositionEffectSourceParameter("destination"));
                graphicsEffect.Sources.Add(new global::Microsoft.UI.Composition.CompositionEffectSourceParameter("source"));
                return _c.CreateEffectFactory(graphicsEffect);
            }

            /// <summary>
            /// Each bar geometry has a 6-pixel corner radius on a 12-pixel height, giving fully
            /// rounded ends. Bars share x = -170 and sit at y = -166 + 40k for k = 0…16. The
            /// suffixed variants (_0, _1, _2) differ only in their vertical slot.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_208x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 274F);
                result.Size = new Vector2(208F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_208x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, -46F);
                result.Size = new Vector2(208F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_224x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 394F);
                result.Size = new Vector2(224F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_224x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 74F);
                result.Size = new Vector2(224F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_246x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 194F);
                result.Size = new Vector2(246F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_246x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, -126F);
                result.Size = new Vector2(246F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_268x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 434F);
                result.Size = new Vector2(268F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_268x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 114F);
                result.Size = new Vector2(268F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_286x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 314F);
                result.Size = new Vector2(286F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_286x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, -6F);
                result.Size = new Vector2(286F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_300x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 474F);
                result.Size = new Vector2(300F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_300x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 154F);
                result.Size = new Vector2(300F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_300x12_2()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, -166F);
                result.Size = new Vector2(300F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_328x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 234F);
                result.Size = new Vector2(328F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_328x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, -86F);
                result.Size = new Vector2(328F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_344x12_0()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 354F);
                result.Size = new Vector2(344F, 12F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_344x12_1()
            {
                var result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(6F, 6F);
                result.Offset = new Vector2(-170F, 34F);
                result.Size = new Vector2(344F, 12F);
                return result;
            }

            /// <summary>
            /// The window shape, cached because three sprite shapes share it: the glass fill, the
            /// white mask and the border stroke. Changing it moves all three together.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_420x246()
            {
                if (_roundedRectangle_420x246 != null) { return _roundedRectangle_420x246; }
                _roundedRectangle_420x246 = _c.CreateRoundedRectangleGeometry();
                var result = _roundedRectangle_420x246;
                result.CornerRadius = new Vector2(28F, 28F);
                // The offset is minus half the size, so the rectangle is centered on its local
                // origin. The translate of (320, 200) in the sprite shapes then centers it on the
                // 640×400 canvas, spanning x 110–530 and y 77–323.
                result.Offset = new Vector2(-210F, -123F);
                result.Size = new Vector2(420F, 246F);
                return result;
            }

            /// <summary>
            /// Bottom layer: the glass fill of the window, placed at the canvas center by its
            /// translation matrix.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_00()
            {
                var geometry0 = RoundedRectangle_420x246();
                return CreateSpriteShape(geometry0, new global::System.Numerics.Matrix3x2(1F, 0F, 0F, 1F, 320F, 200F), ThemeColor_SurfaceGlass());
            }

            /// <summary>
            /// SpriteShape_01 to _17 pair each bar slot with a brush. Higher slots get
            /// later-numbered brushes, so bars higher on the canvas fade earlier. Slot y = 34
            /// (brush _08) fades at frame 66, slot y = 314 (brush _01) at about frame 556.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_01()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_300x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_00();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_02()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_268x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_00();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_03()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_224x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_00();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_04()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_344x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_00();
                return result;
            }

            /// <summary>
            /// The bar at y = 314 uses the brush driven by the scaled controller. Its fade is still
            /// under way when the timeline ends.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_05()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_286x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_01();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_06()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_208x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_02();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_07()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_328x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_03();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_08()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_246x12_0());
                result.FillBrush = ThemeColor_ContentPrimary_04();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_09()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_300x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_05();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_10()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_268x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_06();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_11()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_224x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_07();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_12()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_344x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_08();
                return result;
            }

            /// <summary>
            /// The bar at y = -6 uses the brush on the shifted controller. It starts mid-fade and
            /// is fully dimmed about four frames in.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_13()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_286x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_09();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_14()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_208x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_10();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_15()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_328x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_10();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_16()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_246x12_1());
                result.FillBrush = ThemeColor_ContentPrimary_10();
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_17()
            {
                var result = _c.CreateSpriteShape(RoundedRectangle_300x12_2());
                result.FillBrush = ThemeColor_ContentPrimary_10();
                return result;
            }

            /// <summary>
            /// Mask shape: the same window geometry and translation as the glass fill, filled
            /// opaque white so that DestinationIn has full alpha inside the window.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_18()
            {
                var geometry0 = RoundedRectangle_420x246();
                return CreateSpriteShape(geometry0, new global::System.Numerics.Matrix3x2(1F, 0F, 0F, 1F, 320F, 200F), ColorBrush_White());
            }

            /// <summary>
            /// Top layer: the window outline in the border theme color, with the same geometry and
            /// translation as the fill.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_19()
            {
                var result = CreateSpriteShape(RoundedRectangle_420x246(), new global::System.Numerics.Matrix3x2(1F, 0F, 0F, 1F, 320F, 200F));
                result.StrokeBrush = ThemeColor_BorderPrimary();
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2F;
                // The stroke is centered on the geometry edge, so the 5-pixel line extends 2.5
                // pixels to each side of the window outline.
                result.StrokeThickness = 5F;
                return result;
            }

            /// <summary>
            /// SurfaceBrush_0 renders the bars and SurfaceBrush_1 the white mask. Both come from
            /// 640×400 visual surfaces, so the two layers line up pixel for pixel in the composite.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSurfaceBrush SurfaceBrush_0()
            {
                return _c.CreateSurfaceBrush(VisualSurface_0());
            }

            global::Microsoft.UI.Composition.CompositionSurfaceBrush SurfaceBrush_1()
            {
                return _c.CreateSurfaceBrush(VisualSurface_1());
            }

            global::Microsoft.UI.Composition.CompositionVisualSurface VisualSurface_0()
            {
                var result = _c.CreateVisualSurface();
                result.SourceVisual = ContainerVisual_0();
                // The source size matches the 640×400 shape visual, so the whole canvas is
                // captured with no cropping or scaling.
                result.SourceSize = new global::System.Numerics.Vector2(640F, 400F);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionVisualSurface VisualSurface_1()
            {
                var result = _c.CreateVisualSurface();
                result.SourceVisual = ContainerVisual_1();
                result.SourceSize = new global::System.Numerics.Vector2(640F, 400F);
                return result;
            }

            /// <summary>
            /// Wraps the bar layer so a visual surface can render it off-screen as the effect's
            /// destination input.
            /// </summary>
            global::Microsoft.UI.Composition.ContainerVisual ContainerVisual_0()
            {
                var result = _c.CreateContainerVisual();
                // Soft border mode asks the compositor to antialias the edges of this visual's
                // content.
                result.BorderMode = global::Microsoft.UI.Composition.CompositionBorderMode.Soft;
                var children0 = result.Children;
                children0.InsertAtTop(ShapeVisual_1());
                return result;
            }

            global::Microsoft.UI.Composition.ContainerVisual ContainerVisual_1()
            {
                var result = _c.CreateContainerVisual();
                result.BorderMode = global::Microsoft.UI.Composition.CompositionBorderMode.Soft;
                var children0 = result.Children;
                children0.InsertAtTop(ShapeVisual_2());
                return result;
            }

            /// <summary>
            /// Builds the entire tree once. It is called from the constructor, so every lazily
            /// cached brush, shape and geometry exists before CreateAnimations runs.
            /// </summary>
            global::Microsoft.UI.Composition.ContainerVisual Root()
            {
                if (_root != null) { return _root; }
                _root = _c.CreateContainerVisual();
                var resultProperties = _root.Properties;
                // The single playback input. Every AnimationController binds to this scalar, so
                // setting Progress between 0 and 1 positions all animations at once.
                resultProperties.InsertScalar("Progress", 0f);
                var children0 = _root.Children;
                // Each InsertAtTop places the child above those already added. The draw order is
                // glass fill first, masked bars second, border last.
                children0.InsertAtTop(ShapeVisual_0());
                children0.InsertAtTop(SpriteVisual_0());
                children0.InsertAtTop(ShapeVisual_3());
                return _root;
            }

            /// <summary>
            /// The easing shared by all bar fades, cached so that every fade uses the same curve.
            /// </summary>
            global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                if (_cubicBezierEasingFunction_0 != null) return _cubicBezierEasingFunction_0;
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2(0.4F, 0F), new global::System.Numerics.Vector2(0.4F, 1F));
            }

            /// <summary>
            /// Fade for brush _01, driven by AnimationController_0. It holds 1 until controller
            /// progress 0.9858156 (root ≈ 0.99286, frame ≈ 556), then eases toward 0.22 at 1.0.
            /// Root Progress never pushes this controller past 0.9929, so the fade ends partway.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_0()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                // A hold-then-step key frame with an unchanged value of 1 keeps Opacity0 flat up
                // to this point. Only the next segment changes it.
                result.InsertKeyFrame(0.9858156F, 1F, HoldThenStepEasingFunction());
                // The last segment eases from 1 to 0.22 over the span since the previous key
                // frame.
                result.InsertKeyFrame(1F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Fades _02 to _08 follow one pattern on AnimationController_1: hold at 1, then ease
            /// to 0.22 over 0.0142857 of the timeline (8 frames). The starts are 0.125 apart (70
            /// frames). For example, 0.86785716 × 560 = frame 486 and 0.88214284 × 560 = frame 494.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_1()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.86785716F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.88214284F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_2()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.74285716F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.75714284F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_3()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.61785716F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.63214284F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_4()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.49285713F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.50714284F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_5()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.36785713F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.38214287F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_6()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.24285714F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.25714287F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// The earliest fade on the unscaled controller runs from frame 66 to frame 74. Later
            /// fades follow every 70 frames: 136, 206, 276, 346, 416 and 486.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_7()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.11785714F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.13214286F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Only two key frames: 1 at progress 0, then 0.22 at 0.014184397.
            /// AnimationController_2 starts at 0.007092198, so playback begins midway through this
            /// ease. It reaches 0.22 once the root passes about 0.00714, around frame 4.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_1_to_0p22_8()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.014184397F, 0.22F, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Each shape visual is sized to the 640×400 canvas, so layers sharing these
            /// coordinates overlap exactly.
            /// </summary>
            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2(640F, 400F);
                var shapes0 = result.Shapes;
                shapes0.Add(SpriteShape_00());
                return result;
            }

            /// <summary>
            /// Holds the scrolling bar group. It is rendered only through VisualSurface_0, not
            /// added to the root directly.
            /// </summary>
            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_1()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2(640F, 400F);
                var shapes0 = result.Shapes;
                shapes0.Add(ContainerShape());
                return result;
            }

            /// <summary>
            /// Holds the white mask shape. It too is seen only through a visual surface feeding the
            /// composite effect.
            /// </summary>
            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_2()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2(640F, 400F);
                var shapes0 = result.Shapes;
                shapes0.Add(SpriteShape_18());
                return result;
            }

            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_3()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2(640F, 400F);
                var shapes0 = result.Shapes;
                shapes0.Add(SpriteShape_19());
                return result;
            }

            /// <summary>
            /// The sprite visual that shows the masked result of EffectBrush as the middle layer of
            /// the root.
            /// </summary>
            global::Microsoft.UI.Composition.SpriteVisual SpriteVisual_0()
            {
                var result = _c.CreateSpriteVisual();
                result.Size = new global::System.Numerics.Vector2(640F, 400F);
                result.Brush = EffectBrush();
                return result;
            }

            /// <summary>
            /// Cached step easing whose jump is confined to the final frame of the segment it
            /// governs. Segments using it stay at their start value until the very end.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
            {
                if (_holdThenStepEasingFunction != null) { return _holdThenStepEasingFunction; }
                var result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Cached step easing whose jump is confined to the first frame of its segment, used
            /// only on the first key frame of each fade.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction StepThenHoldEasingFunction()
            {
                if (_stepThenHoldEasingFunction != null) { return _stepThenHoldEasingFunction; }
                var result = _stepThenHoldEasingFunction = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Scrolls the bar group straight up 320 pixels over the full timeline, from (320, 200)
            /// to (320, -120). That is 40 pixels (one bar slot) every 70 frames, matching the fade
            /// spacing. Each bar therefore dims as its top passes about y = 196: the y = 34 bar at
            /// frame 66 sits at 34 + 200 − 320 × 66 / 560 ≈ 196.
            /// </summary>
            global::Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation()
            {
                var result = CreateVector2KeyFrameAnimation(0F, new global::System.Numerics.Vector2(320F, 200F), HoldThenStepEasingFunction());
                // A cubic Bezier with both control points at (0.5, 0.5) lies on the diagonal, so
                // the scroll moves at constant speed.
                result.InsertKeyFrame(1F, new global::System.Numerics.Vector2(320F, -120F), _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2(0.5F, 0.5F), new global::System.Numerics.Vector2(0.5F, 0.5F)));
                return result;
            }

            /// <summary>
            /// The property set passed in is stored before Root() runs, because building the tree
            /// binds the theme brushes to it.
            /// </summary>
            internal ScriptModeAnimation_AnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor, global::Microsoft.UI.Composition.CompositionPropertySet themeProperties)
            {
                _c = compositor;
                _themeProperties = themeProperties;
                // Created before Root(), since every binding made while building the tree reuses
                // this animation.
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                // Called only for its side effect of filling _root and the cached fields. The
                // return value is not needed here.
                Root();
            }

            /// <summary>
            /// Null only if construction failed. Root() always assigns _root before any child is
            /// built.
            /// </summary>
            public global::Microsoft.UI.Composition.Visual RootVisual { get { return _root; } }
            public TimeSpan Duration { get { return TimeSpan.FromTicks(c_durationTicks); } }
            public global::System.Numerics.Vector2 Size { get { return new global::System.Numerics.Vector2(640F, 400F); } }
            /// <summary>
            /// Disposing the root releases the tree that this instance owns. The shared theme
            /// property set belongs to the outer source and is not disposed here.
            /// </summary>
            void IDisposable.Dispose() { _root?.Dispose(); }

            /// <summary>
            /// Must run after construction: it reads _themeColor_ContentPrimary_01 to _09 and
            /// _containerShape, which Root() fills. Every animation here is attached to a paused
            /// controller bound to the root's Progress, so nothing moves until Progress changes.
            /// </summary>
            public void CreateAnimations()
            {
                // Only this bar fade uses the scaled controller, and only brush _09 uses the
                // shifted one. All other animations, including the scroll, share
                // AnimationController_1.
                _themeColor_ContentPrimary_01.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_0(), AnimationController_0());
                _themeColor_ContentPrimary_02.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_1(), AnimationController_1());
                _themeColor_ContentPrimary_03.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_2(), AnimationController_1());
                _themeColor_ContentPrimary_04.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_3(), AnimationController_1());
                _themeColor_ContentPrimary_05.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_4(), AnimationController_1());
                _themeColor_ContentPrimary_06.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_5(), AnimationController_1());
                _themeColor_ContentPrimary_07.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_6(), AnimationController_1());
                _themeColor_ContentPrimary_08.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_7(), AnimationController_1());
                _themeColor_ContentPrimary_09.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_1_to_0p22_8(), AnimationController_2());
                // The scroll animates the container's Offset, so every bar in it moves together
                // while each keeps its own fade.
                _containerShape.StartAnimation("Offset", OffsetVector2Animation(), AnimationController_1());
            }

            /// <summary>
            /// Stops the same ten animations that CreateAnimations started. The cached controllers
            /// stay in their fields and are reused if animations are created again.
            /// </summary>
            public void DestroyAnimations()
            {
                _themeColor_ContentPrimary_01.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_02.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_03.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_04.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_05.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_06.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_07.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_08.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_09.Properties.StopAnimation("Opacity0");
                _containerShape.StopAnimation("Offset");
            }
        }
    }
}
