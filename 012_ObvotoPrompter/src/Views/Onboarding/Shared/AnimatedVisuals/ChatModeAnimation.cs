/*
 * Builds and themes a composition animation of a 640 by 400 card in which four rows, each made of
 * two rounded bars and a coloured dot, fade in one after another and push earlier rows upward. The
 * outer class holds three theme colours as dependency properties and mirrors them into one
 * CompositionPropertySet. It creates that set on the first TryCreateAnimatedVisual call and hands
 * it to every visual it builds. The nested class builds its shape tree in its constructor through
 * cached lazy builders. CreateAnimations then attaches every keyframe animation to one paused
 * controller whose progress is bound to the root visual's Progress scalar.
 */
#pragma warning disable // Disable all warnings

namespace Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals
{
    // Manages animated visuals.
    // To get one of these, call TryCreateAnimatedVisual on any object that implements IAnimatedVisualSource or IAnimatedVisualSource2.
    public sealed class ChatModeAnimation : global::Microsoft.UI.Xaml.DependencyObject, global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource, global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2
    {
        /// <summary>
        /// Opaque grey colours with R, G and B all 137, the same values the three dependency
        /// properties below register as their defaults.
        /// </summary>
        internal static readonly global::Windows.UI.Color c_themeBorderPrimary = new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 };
        internal static readonly global::Windows.UI.Color c_themeContentPrimary = new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 };
        internal static readonly global::Windows.UI.Color c_themeSurfaceGlass = new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 };
        /// <summary>
        /// Length of one pass in 100-nanosecond ticks: 40,000,000 ticks is 4 seconds, which matches
        /// 240 frames at 60 frames per second as reported by FrameCount and Framerate.
        /// </summary>
        internal const long c_durationTicks = 40000000L;
        /// <summary>
        /// Created lazily by EnsureThemeProperties and then shared by every animated visual this
        /// source builds; it holds each theme colour as a Vector4 under the property's name, and
        /// stays null until the first TryCreateAnimatedVisual call, which is why the change
        /// callbacks test for null.
        /// </summary>
        private global::Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
        /// <summary>
        /// Registers BorderPrimary with an opaque grey default; its change callback pushes each new
        /// value into the shared property set, so the outline brush bound to it by expression
        /// recolours without rebuilding the visual.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty BorderPrimaryProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "BorderPrimary",
                typeof(global::Windows.UI.Color),
                typeof(ChatModeAnimation), // owner type
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 } /* default value */,
                    new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnBorderPrimaryChanged)
                )
            );
        // .NET notifies WinUI of property changes, and updates animated properties.
        private static void OnBorderPrimaryChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            ChatModeAnimation owner = (ChatModeAnimation)d;
            // Before any visual exists the set is null and the new value is only stored on the
            // dependency property; EnsureThemeProperties later reads it through the getter, so the
            // change still reaches the first visual built.
            if (owner._themeProperties != null) { owner._themeProperties.InsertVector4("BorderPrimary", ColorAsVector4((global::Windows.UI.Color)(args.NewValue))); }
        }
        /// <summary>
        /// ContentPrimary colours all eight bar brushes; each brush multiplies this colour's alpha
        /// by its own animated Opacity0, so changing it recolours the bars while their fades keep
        /// running.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ContentPrimaryProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ContentPrimary",
                typeof(global::Windows.UI.Color),
                typeof(ChatModeAnimation), // owner type
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 } /* default value */,
                    new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnContentPrimaryChanged)
                )
            );
        // .NET notifies WinUI of property changes, and updates animated properties.
        private static void OnContentPrimaryChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            ChatModeAnimation owner = (ChatModeAnimation)d;
            // Same null guard as the BorderPrimary callback; the key string must match the name
            // used in EnsureThemeProperties and in the brush expressions, because the bound
            // brushes look the colour up by that name.
            if (owner._themeProperties != null) { owner._themeProperties.InsertVector4("ContentPrimary", ColorAsVector4((global::Windows.UI.Color)(args.NewValue))); }
        }
        /// <summary>
        /// SurfaceGlass fills the card background; its brush keeps only 9 percent of this colour's
        /// alpha, so even an opaque value renders faint.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SurfaceGlassProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SurfaceGlass",
                typeof(global::Windows.UI.Color),
                typeof(ChatModeAnimation), // owner type
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    new global::Windows.UI.Color { A = 255, B = 137, G = 137, R = 137 } /* default value */,
                    new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnSurfaceGlassChanged)
                )
            );
        // .NET notifies WinUI of property changes, and updates animated properties.
        private static void OnSurfaceGlassChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            ChatModeAnimation owner = (ChatModeAnimation)d;
            // Updates the shared set only once it exists; the cast from NewValue matches the Color
            // type this property is registered with.
            if (owner._themeProperties != null) { owner._themeProperties.InsertVector4("SurfaceGlass", ColorAsVector4((global::Windows.UI.Color)(args.NewValue))); }
        }
        /// <summary>
        /// Wrapper over the dependency property; setting it runs OnBorderPrimaryChanged, which is
        /// how the composition side learns about a new colour.
        /// </summary>
        public global::Windows.UI.Color BorderPrimary
        {
            get { return (global::Windows.UI.Color)GetValue(BorderPrimaryProperty); }
            set { SetValue(BorderPrimaryProperty, value); }
        }
        /// <summary>
        /// Setting this, directly or through SetColorProperty, runs OnContentPrimaryChanged and so
        /// reaches all eight bar brushes at once.
        /// </summary>
        public global::Windows.UI.Color ContentPrimary
        {
            get { return (global::Windows.UI.Color)GetValue(ContentPrimaryProperty); }
            set { SetValue(ContentPrimaryProperty, value); }
        }
        /// <summary>
        /// Setting this runs OnSurfaceGlassChanged, which updates the single card background brush.
        /// </summary>
        public global::Windows.UI.Color SurfaceGlass
        {
            get { return (global::Windows.UI.Color)GetValue(SurfaceGlassProperty); }
            set { SetValue(SurfaceGlassProperty, value); }
        }
        private static global::System.Numerics.Vector4 ColorAsVector4(global::Windows.UI.Color color)
        {
            // Packs R, G, B and A into X, Y, Z and W as floats in the 0 to 255 range, not
            // normalised, which is why the brush expressions call ColorRGB(W, X, Y, Z) with alpha
            // first; for example opaque grey 137 becomes (137, 137, 137, 255).
            return new global::System.Numerics.Vector4((float)color.R, (float)color.G, (float)color.B, (float)color.A);
        }
        private global::Microsoft.UI.Composition.CompositionPropertySet EnsureThemeProperties(global::Microsoft.UI.Composition.Compositor compositor)
        {
            // Creates the property set only once and seeds it from the current dependency property
            // values, so colours set before the first visual was requested are kept; later changes
            // arrive through the callbacks or SetColorProperty.
            if (_themeProperties == null) {
                _themeProperties= compositor.CreatePropertySet();
                // All three keys must be present before any brush expression is bound, since each
                // theme brush reads its entry from the first frame.
                _themeProperties.InsertVector4("BorderPrimary", ColorAsVector4(BorderPrimary));
                _themeProperties.InsertVector4("ContentPrimary", ColorAsVector4(ContentPrimary));
                _themeProperties.InsertVector4("SurfaceGlass", ColorAsVector4(SurfaceGlass));
            }
            return _themeProperties;
        }

        public global::Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor)
        {
            object unused = null;
            // Convenience overload for callers of the first interface; it discards the diagnostics
            // object, which the other overload sets to null.
            return TryCreateAnimatedVisual(compositor, out unused);
        }
        public global::Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor, out object diagnostics)
        {
            // No diagnostics are produced, so callers always receive null here.
            diagnostics = null;
            // Must run before the visual is constructed, because the nested constructor binds
            // brush expressions that use this set as their "_theme" reference.
            EnsureThemeProperties(compositor);
            // Each call builds a fresh visual tree, but all trees share the one property set, so a
            // single theme change reaches every visual created from this source.
            ChatModeAnimation_AnimatedVisual result = new ChatModeAnimation_AnimatedVisual(compositor, _themeProperties);
            // CreateAnimations must follow construction: it reads brush and container fields that
            // only the constructor's Root call fills in.
            result.CreateAnimations();
            return result;
        }
        // Describes the animated visual. This usually won't change after the animated visual is created, but it might.
        public double FrameCount { get
        {
            // 240 frames; with Framerate 60 this gives the 4-second Duration, and the keyframe
            // progress values in the nested class map to frames by multiplying by 240.
            return 240;
        } }
        // Describes the animated visual. This usually won't change after the animated visual is created, but it might.
        public double Framerate { get
        {
            // 60 frames per second; FrameCount divided by this rate gives 4 seconds, the same as
            // Duration.
            return 60;
        } }
        // Describes the animated visual. This usually won't change after the animated visual is created, but it might.
        public global::System.TimeSpan Duration { get
        {
            // Same 40,000,000 ticks as c_durationTicks written as a literal; the nested visual's
            // Duration uses its own constant, so all of these values have to change together.
            return global::System.TimeSpan.FromTicks(40000000L);
        } }
        // Describes the animated visual. This usually won't change after the animated visual is created, but it might.
        public double FrameToProgress(double frameNumber)
        {
            // Converts a frame number to 0 to 1 progress by dividing by the frame count: frame 120
            // gives 0.5 and frame 240 gives 1; values outside 0 to 240 pass through unclamped.
            return frameNumber / 240d;
        }
        // Describes the animated visual. This usually won't change after the animated visual is created, but it might.
        public global::System.Collections.Generic.IReadOnlyDictionary<string, double> Markers { get
        {
            // No markers are defined, so the dictionary is empty; each read returns a new
            // instance.
            return new global::System.Collections.Generic.Dictionary<string, double>();
        } }
        // Sets a value for a Color property for the animated visual, to enable theming.
        public void SetColorProperty(string propertyName, global::Windows.UI.Color value)
        {
            // Names are matched exactly and case-sensitively against the three theme names; each
            // match goes through the property setter so its change callback runs.
            if (propertyName == "BorderPrimary")
            {
                BorderPrimary = value;
            }
            else
            if (propertyName == "ContentPrimary")
            {
                ContentPrimary = value;
            }
            else
            if (propertyName == "SurfaceGlass")
            {
                SurfaceGlass = value;
            }
            else {
                // Unknown names return here, so neither a dependency property nor the property set
                // is touched.
                return;
            }
            // Writes the Vector4 under the same key that the callbacks and brush expressions use;
            // only the three exact names reach this line, so propertyName is always one of those
            // keys.
            if (_themeProperties != null) { _themeProperties.InsertVector4(propertyName, ColorAsVector4(value)); }
        }
        // Sets a value for a Scalar property for the animated visual, to enable theming.
        public void SetScalarProperty(string propertyName, double value)
        {
        }
        /// <summary>
        /// One built instance of the animation. It owns the shape tree, the brushes and the
        /// animation controller, and reads theme colours only through the property set handed in by
        /// its owner.
        /// </summary>
        private sealed class ChatModeAnimation_AnimatedVisual : global::Microsoft.UI.Xaml.Controls.IAnimatedVisual, global::System.IDisposable, global::Microsoft.UI.Xaml.Controls.IAnimatedVisual2
        {
            /// <summary>
            /// Every keyframe animation built here uses this duration, so keyframe progress 1.0
            /// falls 4 seconds into the pass.
            /// </summary>
            private const long c_durationTicks = 40000000L;
            private readonly global::Microsoft.UI.Composition.Compositor _c;
            /// <summary>
            /// One expression animation reused for every binding; BindProperty and BindProperty2
            /// rewrite its expression and parameters before each StartAnimation call.
            /// </summary>
            private readonly global::Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Shared with the owner and with any other visuals it built; the theme brush
            /// expressions reference it, so they follow later colour changes.
            /// </summary>
            private readonly global::Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
            /// <summary>
            /// Cached by AnimationController_0 so that all sixteen animations started in
            /// CreateAnimations share one controller and one progress value.
            /// </summary>
            private global::Microsoft.UI.Composition.AnimationController _animationController_0;
            /// <summary>
            /// The four dot brushes; they are created without a colour and take their colour only
            /// from the keyframe animations started in CreateAnimations.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0;
            private global::Microsoft.UI.Composition.CompositionColorBrush _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1;
            private global::Microsoft.UI.Composition.CompositionColorBrush _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0;
            private global::Microsoft.UI.Composition.CompositionColorBrush _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1;
            /// <summary>
            /// Theme brushes: BorderPrimary strokes the card outline, the eight ContentPrimary
            /// brushes fill the bars, each with its own Opacity0, and SurfaceGlass fills the card.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_BorderPrimary;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_0;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_1;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_2;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_3;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_4;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_5;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_6;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_7;
            private global::Microsoft.UI.Composition.CompositionColorBrush _themeColor_SurfaceGlass;
            /// <summary>
            /// Each container holds one row, made of a wide bar, a narrow bar and a dot, and moves
            /// as a unit when its Offset is animated.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionContainerShape _containerShape_0;
            private global::Microsoft.UI.Composition.CompositionContainerShape _containerShape_1;
            private global::Microsoft.UI.Composition.CompositionContainerShape _containerShape_2;
            private global::Microsoft.UI.Composition.CompositionContainerShape _containerShape_3;
            /// <summary>
            /// One ellipse geometry is shared by all four dot sprites; each container's offset
            /// places its copy.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionEllipseGeometry _ellipse_13;
            /// <summary>
            /// Cached because both the card fill sprite and the card outline sprite use this
            /// geometry.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry _roundedRectangle_420x246;
            /// <summary>
            /// Root of the tree; its Progress scalar is what the animation controller follows.
            /// </summary>
            private global::Microsoft.UI.Composition.ContainerVisual _root;
            /// <summary>
            /// Two ease curves cached for reuse; they differ only in the second control point's X,
            /// 0.2 against 0.16.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            /// <summary>
            /// Step easings used to hold a value up to a keyframe instead of interpolating towards
            /// it.
            /// </summary>
            private global::Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;
            private global::Microsoft.UI.Composition.StepEasingFunction _stepThenHoldEasingFunction;
            /// <summary>
            /// Binds one property of target to an expression with a single named reference, such as
            /// "_theme" or "_", through the shared expression animation.
            /// </summary>
            private void BindProperty(
                global::Microsoft.UI.Composition.CompositionObject target,
                string animatedPropertyName,
                string expression,
                string referenceParameterName,
                global::Microsoft.UI.Composition.CompositionObject referencedObject)
            {
                // Clears references left from the previous binding so that a parameter from an
                // earlier target does not carry over into this expression.
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);
                // The binding's expression and parameter are fully set up at this call; the next
                // BindProperty call clears and rewrites the shared object.
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }
            /// <summary>
            /// Two-reference variant used by the ContentPrimary brushes, whose expressions read
            /// both the shared theme set as "_theme" and the brush's own properties as "my".
            /// </summary>
            private void BindProperty2(
                global::Microsoft.UI.Composition.CompositionObject target,
                string animatedPropertyName,
                string expression,
                string referenceParameterName0,
                global::Microsoft.UI.Composition.CompositionObject referencedObject0,
                string referenceParameterName1,
                global::Microsoft.UI.Composition.CompositionObject referencedObject1)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName0, referencedObject0);
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName1, referencedObject1);
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }
            /// <summary>
            /// Each colour animation gets its first keyframe and the fixed 4-second duration here;
            /// callers then insert the remaining keyframes.
            /// </summary>
            private global::Microsoft.UI.Composition.ColorKeyFrameAnimation CreateColorKeyFrameAnimation(
                float initialProgress,
                global::Windows.UI.Color initialValue,
                global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                global::Microsoft.UI.Composition.ColorKeyFrameAnimation animation = _c.CreateColorKeyFrameAnimation();
                animation.Duration = global::System.TimeSpan.FromTicks(c_durationTicks);
                // Interpolates in RGB; the dot animations only move between keyframes with equal
                // R, G and B, so only alpha changes between them.
                animation.InterpolationColorSpace = global::Microsoft.UI.Composition.CompositionColorSpace.Rgb;
                animation.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return animation;
            }
            /// <summary>
            /// Scalar counterpart of CreateColorKeyFrameAnimation, used for the bars' Opacity0
            /// values.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(
                float initialProgress,
                float initialValue,
                global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = _c.CreateScalarKeyFrameAnimation();
                animation.Duration = global::System.TimeSpan.FromTicks(c_durationTicks);
                animation.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return animation;
            }
            /// <summary>
            /// Vector2 counterpart, used for the container Offset slides.
            /// </summary>
            private global::Microsoft.UI.Composition.Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation(
                float initialProgress,
                global::System.Numerics.Vector2 initialValue,
                global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                global::Microsoft.UI.Composition.Vector2KeyFrameAnimation animation = _c.CreateVector2KeyFrameAnimation();
                animation.Duration = global::System.TimeSpan.FromTicks(c_durationTicks);
                animation.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return animation;
            }
            /// <summary>
            /// Overload for sprites whose brush is set afterwards, as with the stroke-only card
            /// outline.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape(
                global::Microsoft.UI.Composition.CompositionGeometry geometry,
                global::System.Numerics.Matrix3x2 transformMatrix)
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape shape = _c.CreateSpriteShape(geometry);
                shape.TransformMatrix = transformMatrix;
                return shape;
            }
            /// <summary>
            /// Overload that also assigns a fill brush, used for the card background.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape(
                global::Microsoft.UI.Composition.CompositionGeometry geometry,
                global::System.Numerics.Matrix3x2 transformMatrix,
                global::Microsoft.UI.Composition.CompositionBrush fillBrush)
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape shape = _c.CreateSpriteShape(geometry);
                shape.TransformMatrix = transformMatrix;
                shape.FillBrush = fillBrush;
                return shape;
            }
            /// <summary>
            /// Builds the controller on the first call and returns the same one afterwards. The
            /// controller is paused, so its animations are not driven by elapsed time; its Progress
            /// is instead bound to Root's Progress scalar, which moves every animation attached to
            /// it.
            /// </summary>
            private global::Microsoft.UI.Composition.AnimationController AnimationController_0()
            {
                if (_animationController_0 != null) { return _animationController_0; }
                global::Microsoft.UI.Composition.AnimationController anim = _animationController_0 = _c.CreateAnimationController();
                anim.Pause();
                // "_.Progress" reads the root's Progress property, so setting that scalar between
                // 0 and 1 seeks every attached animation; _root already exists here because the
                // constructor calls Root before CreateAnimations can run.
                BindProperty(_animationController_0, "Progress", "_.Progress", "_", _root);
                return anim;
            }
            /// <summary>
            /// Fades the first row's dot in and out. In frames, at 240 per pass: transparent from 0
            /// to 20 (0.0833), easing to alpha 255 by frame 32 (0.1333), held until frame 205
            /// (0.8542), then easing back to transparent by frame 228 (0.95) and staying so to the
            /// end; R, G and B never change.
            /// </summary>
            private global::Microsoft.UI.Composition.ColorKeyFrameAnimation ColorAnimation_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0()
            {
                global::Microsoft.UI.Composition.ColorKeyFrameAnimation anim = CreateColorKeyFrameAnimation(0f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), StepThenHoldEasingFunction());
                anim.InsertKeyFrame(0.083333336f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), HoldThenStepEasingFunction());
                anim.InsertKeyFrame(0.13333334f, global::Windows.UI.Color.FromArgb(255, 144, 69, 255), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.8541667f, global::Windows.UI.Color.FromArgb(255, 144, 69, 255), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.95f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), CubicBezierEasingFunction_0());
                return anim;
            }
            /// <summary>
            /// Third row's dot: same curve as the first dot, but its fade-in runs from frame 110
            /// (0.4583) to 122 (0.5083); every dot fades out together between frames 205 and 228.
            /// </summary>
            private global::Microsoft.UI.Composition.ColorKeyFrameAnimation ColorAnimation_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1()
            {
                global::Microsoft.UI.Composition.ColorKeyFrameAnimation anim = CreateColorKeyFrameAnimation(0f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), StepThenHoldEasingFunction());
                anim.InsertKeyFrame(0.45833334f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), HoldThenStepEasingFunction());
                anim.InsertKeyFrame(0.5083333f, global::Windows.UI.Color.FromArgb(255, 144, 69, 255), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.8541667f, global::Windows.UI.Color.FromArgb(255, 144, 69, 255), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.95f, global::Windows.UI.Color.FromArgb(0, 144, 69, 255), CubicBezierEasingFunction_0());
                return anim;
            }
            /// <summary>
            /// Second row's dot, using the other RGB value with the same kind of curve; it fades in
            /// from frame 65 (0.2708) to 77 (0.3208).
            /// </summary>
            private global::Microsoft.UI.Composition.ColorKeyFrameAnimation ColorAnimation_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0()
            {
                global::Microsoft.UI.Composition.ColorKeyFrameAnimation anim = CreateColorKeyFrameAnimation(0f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), StepThenHoldEasingFunction());
                anim.InsertKeyFrame(0.27083334f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), HoldThenStepEasingFunction());
                anim.InsertKeyFrame(0.32083333f, global::Windows.UI.Color.FromArgb(255, 255, 0, 51), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.8541667f, global::Windows.UI.Color.FromArgb(255, 255, 0, 51), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.95f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), CubicBezierEasingFunction_0());
                return anim;
            }
            /// <summary>
            /// Fourth row's dot fades in from frame 155 (0.6458) to 167 (0.6958); these progress
            /// values must stay in step with Opacity0ScalarAnimation_0_to_0_6 and _7 and with
            /// OffsetVector2Animation_3, or the dot would not appear together with its bars.
            /// </summary>
            private global::Microsoft.UI.Composition.ColorKeyFrameAnimation ColorAnimation_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1()
            {
                global::Microsoft.UI.Composition.ColorKeyFrameAnimation anim = CreateColorKeyFrameAnimation(0f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), StepThenHoldEasingFunction());
                anim.InsertKeyFrame(0.6458333f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), HoldThenStepEasingFunction());
                anim.InsertKeyFrame(0.6958333f, global::Windows.UI.Color.FromArgb(255, 255, 0, 51), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.8541667f, global::Windows.UI.Color.FromArgb(255, 255, 0, 51), CubicBezierEasingFunction_0());
                anim.InsertKeyFrame(0.95f, global::Windows.UI.Color.FromArgb(0, 255, 0, 51), CubicBezierEasingFunction_0());
                return anim;
            }
            /// <summary>
            /// Creates the brush once and returns the cached instance afterwards; CreateAnimations
            /// later reaches it through the field.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush AnimatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0()
            {
                if (_animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0 != null) { return _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0; }
                return _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0 = _c.CreateColorBrush();
            }
            private global::Microsoft.UI.Composition.CompositionColorBrush AnimatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1()
            {
                if (_animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1 != null) { return _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1; }
                return _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1 = _c.CreateColorBrush();
            }
            /// <summary>
            /// Same lazy pattern; each of the four dot brushes is created while Root builds the
            /// tree, since CreateAnimations reads the fields directly and would find null
            /// otherwise.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush AnimatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0()
            {
                if (_animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0 != null) { return _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0; }
                return _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0 = _c.CreateColorBrush();
            }
            private global::Microsoft.UI.Composition.CompositionColorBrush AnimatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1()
            {
                if (_animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1 != null) { return _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1; }
                return _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1 = _c.CreateColorBrush();
            }
            /// <summary>
            /// Outline brush whose Color follows the BorderPrimary entry at full stored alpha
            /// through an expression, so later theme changes apply without rebuilding.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_BorderPrimary()
            {
                if (_themeColor_BorderPrimary != null) { return _themeColor_BorderPrimary; }
                var brush = _themeColor_BorderPrimary = _c.CreateColorBrush();
                // ColorRGB takes alpha first, so W, the stored alpha, comes first and X, Y and Z
                // supply R, G and B.
                BindProperty(_themeColor_BorderPrimary, "Color", "ColorRGB(_theme.BorderPrimary.W,_theme.BorderPrimary.X,_theme.BorderPrimary.Y,_theme.BorderPrimary.Z)", "_theme", _themeProperties);
                return brush;
            }
            /// <summary>
            /// First row's wide bar brush. Its own Opacity0 starts at 0 and is animated later, and
            /// the expression multiplies the theme alpha by it; for example ContentPrimary alpha
            /// 255 with Opacity0 at 0.32 gives alpha 81.6.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_0()
            {
                if (_themeColor_ContentPrimary_0 != null) { return _themeColor_ContentPrimary_0; }
                var brush = _themeColor_ContentPrimary_0 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                // Seeding 0 keeps the bar invisible before CreateAnimations runs and gives the
                // expression a value to read from the first frame.
                localProperties.InsertScalar("Opacity0", 0.0f);
                // "my" refers to this brush's own property set and "_theme" to the shared one;
                // both names must match the parameter names passed alongside the expression.
                BindProperty2(_themeColor_ContentPrimary_0, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Same as ThemeColor_ContentPrimary_0 but a separate brush with its own Opacity0, so
            /// the first row's narrow bar can fade to its higher level of 0.75.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_1()
            {
                if (_themeColor_ContentPrimary_1 != null) { return _themeColor_ContentPrimary_1; }
                var brush = _themeColor_ContentPrimary_1 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_1, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Second row's wide bar; one brush per bar is needed because each Opacity0 runs on its
            /// own schedule.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_2()
            {
                if (_themeColor_ContentPrimary_2 != null) { return _themeColor_ContentPrimary_2; }
                var brush = _themeColor_ContentPrimary_2 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_2, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Second row's narrow bar, animated to 0.75 opacity from frame 65.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_3()
            {
                if (_themeColor_ContentPrimary_3 != null) { return _themeColor_ContentPrimary_3; }
                var brush = _themeColor_ContentPrimary_3 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_3, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Third row's wide bar, animated from frame 110.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_4()
            {
                if (_themeColor_ContentPrimary_4 != null) { return _themeColor_ContentPrimary_4; }
                var brush = _themeColor_ContentPrimary_4 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_4, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Third row's narrow bar.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_5()
            {
                if (_themeColor_ContentPrimary_5 != null) { return _themeColor_ContentPrimary_5; }
                var brush = _themeColor_ContentPrimary_5 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_5, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Fourth row's wide bar, animated from frame 155.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_6()
            {
                if (_themeColor_ContentPrimary_6 != null) { return _themeColor_ContentPrimary_6; }
                var brush = _themeColor_ContentPrimary_6 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_6, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Fourth row's narrow bar, the last bar brush; its Opacity0 follows
            /// Opacity0ScalarAnimation_0_to_0_7.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_7()
            {
                if (_themeColor_ContentPrimary_7 != null) { return _themeColor_ContentPrimary_7; }
                var brush = _themeColor_ContentPrimary_7 = _c.CreateColorBrush();
                var localProperties = brush.Properties;
                localProperties.InsertScalar("Opacity0", 0.0f);
                BindProperty2(_themeColor_ContentPrimary_7, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", localProperties);
                return brush;
            }
            /// <summary>
            /// Card background brush: the expression scales the theme alpha by a fixed 0.09, so the
            /// default alpha of 255 renders at about 22.95 out of 255.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush ThemeColor_SurfaceGlass()
            {
                if (_themeColor_SurfaceGlass != null) { return _themeColor_SurfaceGlass; }
                var brush = _themeColor_SurfaceGlass = _c.CreateColorBrush();
                BindProperty(_themeColor_SurfaceGlass, "Color", "ColorRGB(_theme.SurfaceGlass.W*0.09,_theme.SurfaceGlass.X,_theme.SurfaceGlass.Y,_theme.SurfaceGlass.Z)", "_theme", _themeProperties);
                return brush;
            }
            /// <summary>
            /// First row. It is built once and cached; its Offset is not set here, so the row sits
            /// at offset zero until CreateAnimations starts OffsetVector2Animation_0.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape_0()
            {
                if (_containerShape_0 != null) { return _containerShape_0; }
                global::Microsoft.UI.Composition.CompositionContainerShape result0 = _containerShape_0 = _c.CreateContainerShape();
                global::Microsoft.UI.Composition.CompositionShapeCollection shapes00 = result0.Shapes;
                // Adding order sets drawing order inside the row, with later shapes drawn on top.
                shapes00.Add(SpriteShape_01());
                shapes00.Add(SpriteShape_02());
                shapes00.Add(SpriteShape_03());
                return result0;
            }
            /// <summary>
            /// Second row, with the same layout but its own bar brushes and the other dot colour;
            /// OffsetVector2Animation_1 moves it.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape_1()
            {
                if (_containerShape_1 != null) { return _containerShape_1; }
                global::Microsoft.UI.Composition.CompositionContainerShape result0 = _containerShape_1 = _c.CreateContainerShape();
                global::Microsoft.UI.Composition.CompositionShapeCollection shapes00 = result0.Shapes;
                shapes00.Add(SpriteShape_04());
                shapes00.Add(SpriteShape_05());
                shapes00.Add(SpriteShape_06());
                return result0;
            }
            /// <summary>
            /// Third row; OffsetVector2Animation_2 moves it.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape_2()
            {
                if (_containerShape_2 != null) { return _containerShape_2; }
                global::Microsoft.UI.Composition.CompositionContainerShape result0 = _containerShape_2 = _c.CreateContainerShape();
                global::Microsoft.UI.Composition.CompositionShapeCollection shapes00 = result0.Shapes;
                shapes00.Add(SpriteShape_07());
                shapes00.Add(SpriteShape_08());
                shapes00.Add(SpriteShape_09());
                return result0;
            }
            /// <summary>
            /// Fourth row; OffsetVector2Animation_3 moves it.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape_3()
            {
                if (_containerShape_3 != null) { return _containerShape_3; }
                global::Microsoft.UI.Composition.CompositionContainerShape result0 = _containerShape_3 = _c.CreateContainerShape();
                global::Microsoft.UI.Composition.CompositionShapeCollection shapes00 = result0.Shapes;
                shapes00.Add(SpriteShape_10());
                shapes00.Add(SpriteShape_11());
                shapes00.Add(SpriteShape_12());
                return result0;
            }
            /// <summary>
            /// Dot geometry with radius 13, centred at (-170, 0) relative to its row's offset; with
            /// the row's x offset of 320 the dot centre lands at x 150, left of the bars, which
            /// start at x 185.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionEllipseGeometry Ellipse_13()
            {
                if (_ellipse_13 != null) { return _ellipse_13; }
                global::Microsoft.UI.Composition.CompositionEllipseGeometry result = _ellipse_13 = _c.CreateEllipseGeometry();
                result.Center = new global::System.Numerics.Vector2(-170, 0);
                result.Radius = new global::System.Numerics.Vector2(13, 13);
                return result;
            }
            /// <summary>
            /// Narrow bar geometries are not cached; each call makes a new geometry, and each of
            /// these sizes is used by exactly one sprite.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_66x10()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(5, 5);
                // Offset (-135, -17) with a height of 10 puts the narrow bar between 17 and 7
                // above the row origin, with its left edge at x 185 once the row's offset of 320
                // is added.
                result.Offset = new global::System.Numerics.Vector2(-135, -17);
                result.Size = new global::System.Numerics.Vector2(66, 10);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_78x10()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(5, 5);
                result.Offset = new global::System.Numerics.Vector2(-135, -17);
                result.Size = new global::System.Numerics.Vector2(78, 10);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_88x10()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(5, 5);
                result.Offset = new global::System.Numerics.Vector2(-135, -17);
                result.Size = new global::System.Numerics.Vector2(88, 10);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_104x10()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(5, 5);
                result.Offset = new global::System.Numerics.Vector2(-135, -17);
                result.Size = new global::System.Numerics.Vector2(104, 10);
                return result;
            }
            /// <summary>
            /// Wide bars are 12 high with 6-unit corners, fully rounding the ends, and sit 3 to 15
            /// below the row origin, under the narrow bar; every bar shares the left edge of -135.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_196x12()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(6, 6);
                result.Offset = new global::System.Numerics.Vector2(-135, 3);
                result.Size = new global::System.Numerics.Vector2(196, 12);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_222x12()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(6, 6);
                result.Offset = new global::System.Numerics.Vector2(-135, 3);
                result.Size = new global::System.Numerics.Vector2(222, 12);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_250x12()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(6, 6);
                result.Offset = new global::System.Numerics.Vector2(-135, 3);
                result.Size = new global::System.Numerics.Vector2(250, 12);
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_286x12()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(6, 6);
                result.Offset = new global::System.Numerics.Vector2(-135, 3);
                result.Size = new global::System.Numerics.Vector2(286, 12);
                return result;
            }
            /// <summary>
            /// Card geometry: Offset (-210, -123) centres the 420 by 246 rectangle on its own
            /// origin, so the sprites' translation to (320, 200) centres it in the 640 by 400
            /// visual, spanning x 110 to 530 and y 77 to 323.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_420x246()
            {
                if (_roundedRectangle_420x246 != null) { return _roundedRectangle_420x246; }
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _roundedRectangle_420x246 = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new global::System.Numerics.Vector2(28, 28);
                result.Offset = new global::System.Numerics.Vector2(-210, -123);
                result.Size = new global::System.Numerics.Vector2(420, 246);
                return result;
            }
            /// <summary>
            /// Card background sprite, added first in ShapeVisual_0 so it draws beneath the rows
            /// and the outline.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_00()
            {
                global::Microsoft.UI.Composition.CompositionRoundedRectangleGeometry geom0 = RoundedRectangle_420x246();
                // The matrix keeps unit scale and translates by (320, 200), the centre of the
                // visual.
                return CreateSpriteShape(geom0, new global::System.Numerics.Matrix3x2(1.0f, 0, 0, 1.0f, 320.0f, 200.0f), ThemeColor_SurfaceGlass());
            }
            /// <summary>
            /// Sprites inside rows carry no transform; their position comes from the geometry
            /// offsets plus the container's animated Offset.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_01()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_250x12());
                result.FillBrush = ThemeColor_ContentPrimary_0();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_02()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_78x10());
                result.FillBrush = ThemeColor_ContentPrimary_1();
                return result;
            }
            /// <summary>
            /// Each of the four dot sprites wraps the same ellipse geometry and differs only in its
            /// brush.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_03()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(Ellipse_13());
                result.FillBrush = AnimatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_04()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_196x12());
                result.FillBrush = ThemeColor_ContentPrimary_2();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_05()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_104x10());
                result.FillBrush = ThemeColor_ContentPrimary_3();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_06()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(Ellipse_13());
                result.FillBrush = AnimatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_07()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_286x12());
                result.FillBrush = ThemeColor_ContentPrimary_4();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_08()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_88x10());
                result.FillBrush = ThemeColor_ContentPrimary_5();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_09()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(Ellipse_13());
                result.FillBrush = AnimatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_10()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_222x12());
                result.FillBrush = ThemeColor_ContentPrimary_6();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_11()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(RoundedRectangle_66x10());
                result.FillBrush = ThemeColor_ContentPrimary_7();
                return result;
            }
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_12()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(Ellipse_13());
                result.FillBrush = AnimatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1();
                return result;
            }
            /// <summary>
            /// Card outline, added last in ShapeVisual_0 so it draws on top of the rows; it has a
            /// stroke and no fill brush.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_13()
            {
                global::Microsoft.UI.Composition.CompositionSpriteShape result = CreateSpriteShape(RoundedRectangle_420x246(), new global::System.Numerics.Matrix3x2(1.0f, 0, 0, 1.0f, 320.0f, 200.0f));
                result.StrokeBrush = ThemeColor_BorderPrimary();
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2;
                // A stroke of 5 is centred on the geometry edge, extending 2.5 inside and 2.5
                // outside the card's rounded rectangle.
                result.StrokeThickness = 5;
                return result;
            }
            /// <summary>
            /// Creates the whole tree on the first call: it seeds Progress and adds the shape
            /// visual, whose construction runs every lazy builder for shapes, geometries and
            /// brushes.
            /// </summary>
            private global::Microsoft.UI.Composition.ContainerVisual Root()
            {
                if (_root != null) { return _root; }
                global::Microsoft.UI.Composition.ContainerVisual result = _root = _c.CreateContainerVisual();
                global::Microsoft.UI.Composition.ContainerVisual result1 = result;
                global::Microsoft.UI.Composition.CompositionPropertySet props1 = result1.Properties;
                // Progress starts at 0, so until something sets it every animation shows its first
                // frame; the controller binding reads this name.
                props1.InsertScalar("Progress", 0.0f);
                global::Microsoft.UI.Composition.ContainerVisual result0 = result;
                global::Microsoft.UI.Composition.ContainerVisual collection0 = result0;
                global::Microsoft.UI.Composition.VisualCollection collection1 = collection0.Children;
                // The root has one child, the shape visual; InsertAtTop on the empty collection
                // just adds it.
                collection1.InsertAtTop(ShapeVisual_0());
                return result;
            }
            /// <summary>
            /// Ease used for the fades and most slides, with control points (0.4, 0) and (0.2, 1).
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                if (_cubicBezierEasingFunction_0 != null) { return _cubicBezierEasingFunction_0; }
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.4f, Y = 0.0f }, new global::System.Numerics.Vector2 { X = 0.2f, Y = 1.0f });
            }
            /// <summary>
            /// Ease used only for each row's first slide from y 302 to 278.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                if (_cubicBezierEasingFunction_1 != null) { return _cubicBezierEasingFunction_1; }
                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.4f, Y = 0.0f }, new global::System.Numerics.Vector2 { X = 0.16f, Y = 1.0f });
            }
            /// <summary>
            /// First row's wide bar: 0 until frame 20, rising to 0.32 by frame 32, held until frame
            /// 205, and back to 0 by frame 228; with the brush expression, a theme alpha of 255
            /// peaks at 81.6.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_0()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.083333336f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.13333334f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// First row's narrow bar: same timing, peak 0.75, so a theme alpha of 255 peaks at
            /// 191.25.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_1()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.083333336f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.13333334f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Second row's wide bar: rises to 0.32 between frames 65 and 77, then fades with the
            /// others between 205 and 228.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_2()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.27083334f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.32083333f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Second row's narrow bar: same timing as the wide bar above, peaking at 0.75.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_3()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.27083334f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.32083333f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Third row's wide bar: rises to 0.32 between frames 110 and 122.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_4()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.45833334f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.5083333f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Third row's narrow bar, peaking at 0.75 on the same frames.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_5()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.45833334f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.5083333f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Fourth row's wide bar: rises to 0.32 between frames 155 and 167, leaving 38 frames
            /// at full level before the shared fade-out at frame 205.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_6()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.6458333f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.6958333f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.32f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Fourth row's narrow bar, peaking at 0.75 on the same frames.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_7()
            {
                global::Microsoft.UI.Composition.ScalarKeyFrameAnimation animation = CreateScalarKeyFrameAnimation(0f, 0.0f, StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.6458333f, 0.0f, HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.6958333f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.8541667f, 0.75f, CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.95f, 0.0f, CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// The single drawing surface, sized 640 by 400 to match Size; it is not cached, and
            /// Root calls it once.
            /// </summary>
            private global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
            {
                global::Microsoft.UI.Composition.ShapeVisual result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2 { X = 640.0f, Y = 400.0f };
                global::Microsoft.UI.Composition.ShapeVisual result0 = result;
                global::Microsoft.UI.Composition.CompositionShapeCollection shapes0 = result0.Shapes;
                // Shapes draw in insertion order: the background first, then the four rows, then
                // the outline on top.
                shapes0.Add(SpriteShape_00());
                shapes0.Add(ContainerShape_0());
                shapes0.Add(ContainerShape_1());
                shapes0.Add(ContainerShape_2());
                shapes0.Add(ContainerShape_3());
                shapes0.Add(SpriteShape_13());
                return result;
            }
            /// <summary>
            /// Step easing whose final step lasts a single frame; on the keyframe that ends a hold,
            /// the value stays at the previous keyframe's value until the last frame of that
            /// segment, and the two values are equal in every use here.
            /// </summary>
            private global::Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
            {
                if (_holdThenStepEasingFunction != null) { return _holdThenStepEasingFunction; }
                global::Microsoft.UI.Composition.StepEasingFunction result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }
            /// <summary>
            /// Step easing whose first step lasts one frame; used on each animation's first
            /// keyframe at progress 0 so the initial value applies from the start.
            /// </summary>
            private global::Microsoft.UI.Composition.StepEasingFunction StepThenHoldEasingFunction()
            {
                if (_stepThenHoldEasingFunction != null) { return _stepThenHoldEasingFunction; }
                global::Microsoft.UI.Composition.StepEasingFunction result = _stepThenHoldEasingFunction = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }
            /// <summary>
            /// First row's slide, on y only while x stays 320: at 302 until frame 20, up to 278 by
            /// frame 34, held to 65, up to 226 by 79, held to 110, up to 174 by 124, held to 155,
            /// and up to 122 by 169, then held. Each later jump of 52 starts when the next row
            /// begins its entry, so settled rows stay 52 apart.
            /// </summary>
            private global::Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_0()
            {
                global::Microsoft.UI.Composition.Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0f, new global::System.Numerics.Vector2(320, 302), StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.083333336f, new global::System.Numerics.Vector2(320, 302), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.14166667f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_1());
                animation.InsertKeyFrame(0.27083334f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.32916668f, new global::System.Numerics.Vector2(320, 226), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.45833334f, new global::System.Numerics.Vector2(320, 226), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.51666665f, new global::System.Numerics.Vector2(320, 174), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6458333f, new global::System.Numerics.Vector2(320, 174), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.70416665f, new global::System.Numerics.Vector2(320, 122), CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Second row: stays at 302 until frame 65, then follows the first row's steps one
            /// stage later and ends at 174.
            /// </summary>
            private global::Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_1()
            {
                global::Microsoft.UI.Composition.Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0f, new global::System.Numerics.Vector2(320, 302), StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.27083334f, new global::System.Numerics.Vector2(320, 302), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.32916668f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_1());
                animation.InsertKeyFrame(0.45833334f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.51666665f, new global::System.Numerics.Vector2(320, 226), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6458333f, new global::System.Numerics.Vector2(320, 226), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.70416665f, new global::System.Numerics.Vector2(320, 174), CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Third row: enters at frame 110 and ends at 226.
            /// </summary>
            private global::Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_2()
            {
                global::Microsoft.UI.Composition.Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0f, new global::System.Numerics.Vector2(320, 302), StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.45833334f, new global::System.Numerics.Vector2(320, 302), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.51666665f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_1());
                animation.InsertKeyFrame(0.6458333f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.70416665f, new global::System.Numerics.Vector2(320, 226), CubicBezierEasingFunction_0());
                return animation;
            }
            /// <summary>
            /// Fourth row: only its entry slide from 302 to 278, between frames 155 and 169, ending
            /// where each row first settles.
            /// </summary>
            private global::Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_3()
            {
                global::Microsoft.UI.Composition.Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0f, new global::System.Numerics.Vector2(320, 302), StepThenHoldEasingFunction());
                animation.InsertKeyFrame(0.6458333f, new global::System.Numerics.Vector2(320, 302), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.70416665f, new global::System.Numerics.Vector2(320, 278), CubicBezierEasingFunction_1());
                return animation;
            }
            internal ChatModeAnimation_AnimatedVisual(
                global::Microsoft.UI.Composition.Compositor compositor,
                global::Microsoft.UI.Composition.CompositionPropertySet themeProperties)
            {
                // Stores the compositor and the shared theme set, and creates the reusable
                // expression animation, before building the tree.
                _c                                                                                                                                        = compositor;
                _themeProperties = themeProperties;
                _reusableExpressionAnimation                 = compositor.CreateExpressionAnimation();
                // Root must run last here, since its builders use _c, _themeProperties and
                // _reusableExpressionAnimation, which are all set above.
                Root();
            }
            // IAnimatedVisual requires the following four members.
            public global::Microsoft.UI.Composition.Visual RootVisual { get
            {
                // Returns the tree built in the constructor, so it is already set by the time the
                // object is returned to its caller.
                return _root;
            } }
            public global::System.TimeSpan Duration { get
            {
                // Uses the nested constant, the same 4 seconds as the owner's Duration.
                return global::System.TimeSpan.FromTicks(c_durationTicks);
            } }
            public global::System.Numerics.Vector2 Size { get
            {
                // Fixed 640 by 400, matching the shape visual's size.
                return new global::System.Numerics.Vector2(640, 400);
            } }
            void global::System.IDisposable.Dispose()
            {
                // Disposes the root visual; the null-conditional call does nothing if there is no
                // root.
                _root?.Dispose();
            }
            // IAnimatedVisual2 requires the following two methods.
            public void CreateAnimations()
            {
                // Attaches all sixteen animations to the one controller, so they advance together
                // with Root's Progress. The fields read here are filled by the constructor, and
                // calling this again after DestroyAnimations restarts them on the same cached
                // controller.
                _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0.StartAnimation("Color", ColorAnimation_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0(), AnimationController_0());
                _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1.StartAnimation("Color", ColorAnimation_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1(), AnimationController_0());
                _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0.StartAnimation("Color", ColorAnimation_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0(), AnimationController_0());
                _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1.StartAnimation("Color", ColorAnimation_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1(), AnimationController_0());
                // Opacity animations target each brush's own property set, the "my" source in its
                // colour expression, rather than the brush's Color, so the theme colour binding
                // stays in place.
                _themeColor_ContentPrimary_0.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_0(), AnimationController_0());
                _themeColor_ContentPrimary_1.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_1(), AnimationController_0());
                _themeColor_ContentPrimary_2.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_2(), AnimationController_0());
                _themeColor_ContentPrimary_3.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_3(), AnimationController_0());
                _themeColor_ContentPrimary_4.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_4(), AnimationController_0());
                _themeColor_ContentPrimary_5.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_5(), AnimationController_0());
                _themeColor_ContentPrimary_6.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_6(), AnimationController_0());
                _themeColor_ContentPrimary_7.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_7(), AnimationController_0());
                // Container offsets are animated directly; the animated value sets the whole row's
                // position.
                _containerShape_0.StartAnimation("Offset", OffsetVector2Animation_0(), AnimationController_0());
                _containerShape_1.StartAnimation("Offset", OffsetVector2Animation_1(), AnimationController_0());
                _containerShape_2.StartAnimation("Offset", OffsetVector2Animation_2(), AnimationController_0());
                _containerShape_3.StartAnimation("Offset", OffsetVector2Animation_3(), AnimationController_0());
            }
            public void DestroyAnimations()
            {
                // Stops each animation that CreateAnimations started, property by property; the
                // theme expression bindings on brush Color and the controller's Progress binding
                // are left running.
                _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_0.StopAnimation("Color");
                _animatedColorBrush_TransparentAlmostBlueViolet_009045FF_to_TransparentAlmostBlueViolet_009045FF_1.StopAnimation("Color");
                _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_0.StopAnimation("Color");
                _animatedColorBrush_TransparentAlmostCrimson_00FF0033_to_TransparentAlmostCrimson_00FF0033_1.StopAnimation("Color");
                _themeColor_ContentPrimary_0.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_1.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_2.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_3.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_4.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_5.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_6.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_7.Properties.StopAnimation("Opacity0");
                _containerShape_0.StopAnimation("Offset");
                _containerShape_1.StopAnimation("Offset");
                _containerShape_2.StopAnimation("Offset");
                _containerShape_3.StopAnimation("Offset");
            }
        }
    }
}
