/*
 * Builds a 640 by 400 Composition animation of rounded panels, bars and a small arrow-like path
 * that runs for 4 seconds, and hands it to any host that asks an IAnimatedVisualSource for a
 * visual. The outer class keeps four theme colors as dependency properties and copies them into
 * one CompositionPropertySet, which is built on the first TryCreateAnimatedVisual call and shared
 * with every visual made after it. The nested visual class builds its whole shape tree in its
 * constructor, using brushes whose colors are expressions over that property set. CreateAnimations
 * must run after the constructor: it attaches ten keyframe animations to one paused
 * AnimationController whose Progress follows a Progress scalar on the root visual, so the host
 * drives playback by writing that scalar. Color changes made later reach visuals that already
 * exist through the shared property set.
 */
#pragma warning disable
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml.Hosting;
using Windows.Foundation;
using Windows.Foundation.Collections;
using System;
using System.Collections.Generic;
using System.Numerics;
using Windows.UI;

namespace Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals
{
    /// <summary>
    /// Implements both source interfaces; the members after the nested class (frame count, frame
    /// rate, progress mapping, markers and property setters) belong to the second one.
    /// </summary>
    public sealed class DisplayModeAnimation : DependencyObject, IAnimatedVisualSource, IAnimatedVisualSource2
    {
        /// <summary>
        /// 40,000,000 ticks of 100 ns each is 4 seconds, which equals FrameCount 240 at Framerate
        /// 60; both Duration properties and every keyframe animation read this one value.
        /// </summary>
        internal const long c_durationTicks = 40000000L;
        internal static readonly Windows.UI.Color c_themeBorderPrimary = Windows.UI.Color.FromArgb(255, 137, 137, 137);
        internal static readonly Windows.UI.Color c_themeContentAccent = Windows.UI.Color.FromArgb(255, 55, 105, 255);
        internal static readonly Windows.UI.Color c_themeContentPrimary = Windows.UI.Color.FromArgb(255, 137, 137, 137);
        internal static readonly Windows.UI.Color c_themeSurfaceGlass = Windows.UI.Color.FromArgb(255, 137, 137, 137);
        /// <summary>
        /// Null until EnsureThemeProperties first runs, then holds four Vector4 entries named
        /// BorderPrimary, ContentAccent, ContentPrimary and SurfaceGlass; every nested visual holds
        /// a reference to this same set, so one write here recolors all of them.
        /// </summary>
        private CompositionPropertySet _themeProperties;
        /// <summary>
        /// Setting any of the four color properties runs its registered changed callback, which
        /// copies the new color into the property set once that set exists.
        /// </summary>
        public Windows.UI.Color BorderPrimary
        {
            get
            {
                return (Windows.UI.Color)GetValue(BorderPrimaryProperty);
            }
            set
            {
                SetValue(BorderPrimaryProperty, value);
            }
        }
        public Windows.UI.Color ContentAccent
        {
            get
            {
                return (Windows.UI.Color)GetValue(ContentAccentProperty);
            }
            set
            {
                SetValue(ContentAccentProperty, value);
            }
        }
        public Windows.UI.Color ContentPrimary
        {
            get
            {
                return (Windows.UI.Color)GetValue(ContentPrimaryProperty);
            }
            set
            {
                SetValue(ContentPrimaryProperty, value);
            }
        }
        public Windows.UI.Color SurfaceGlass
        {
            get
            {
                return (Windows.UI.Color)GetValue(SurfaceGlassProperty);
            }
            set
            {
                SetValue(SurfaceGlassProperty, value);
            }
        }
        /// <summary>
        /// Channels stay on the 0 to 255 scale and are not normalized, with X=R, Y=G, Z=B and W=A;
        /// for example the ContentAccent default ARGB (255,55,105,255) becomes (55,105,255,255).
        /// The brush expressions pass W first to ColorRGB, so alpha goes first there.
        /// </summary>
        private static System.Numerics.Vector4 ColorAsVector4(Windows.UI.Color color) { return new System.Numerics.Vector4((float)color.R, (float)color.G, (float)color.B, (float)color.A); }
        /// <summary>
        /// The cast holds because the property is registered with this class as owner. The
        /// null-conditional skips the write when no visual has been created yet;
        /// EnsureThemeProperties later seeds the set from the current property values, so the
        /// change is not lost.
        /// </summary>
        private static void OnBorderPrimaryChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            DisplayModeAnimation obj = (DisplayModeAnimation)d;
            obj._themeProperties?.InsertVector4("BorderPrimary", ColorAsVector4((Windows.UI.Color)args.NewValue));
        }
        private static void OnContentAccentChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            DisplayModeAnimation obj = (DisplayModeAnimation)d;
            obj._themeProperties?.InsertVector4("ContentAccent", ColorAsVector4((Windows.UI.Color)args.NewValue));
        }
        private static void OnContentPrimaryChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            DisplayModeAnimation obj = (DisplayModeAnimation)d;
            obj._themeProperties?.InsertVector4("ContentPrimary", ColorAsVector4((Windows.UI.Color)args.NewValue));
        }
        private static void OnSurfaceGlassChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs args)
        {
            DisplayModeAnimation obj = (DisplayModeAnimation)d;
            obj._themeProperties?.InsertVector4("SurfaceGlass", ColorAsVector4((Windows.UI.Color)args.NewValue));
        }
        /// <summary>
        /// The first call creates the set from the compositor and seeds it with the current values
        /// of all four color properties; later calls return that same set and do not use the
        /// compositor argument.
        /// </summary>
        private CompositionPropertySet EnsureThemeProperties(Compositor compositor)
        {
            if (_themeProperties == null)
            {
                _themeProperties = compositor.CreatePropertySet();
                _themeProperties.InsertVector4("BorderPrimary", ColorAsVector4(BorderPrimary));
                _themeProperties.InsertVector4("ContentAccent", ColorAsVector4(ContentAccent));
                _themeProperties.InsertVector4("ContentPrimary", ColorAsVector4(ContentPrimary));
                _themeProperties.InsertVector4("SurfaceGlass", ColorAsVector4(SurfaceGlass));
            }
            return _themeProperties;
        }
        /// <summary>
        /// The names registered here must match the entry names in the property set, the
        /// "_theme.Name" terms in the brush expressions and the strings tested in SetColorProperty.
        /// Three defaults are opaque gray (137,137,137); ContentAccent defaults to opaque
        /// (55,105,255).
        /// </summary>
        public static readonly Microsoft.UI.Xaml.DependencyProperty BorderPrimaryProperty = Microsoft.UI.Xaml.DependencyProperty.Register("BorderPrimary", typeof(Windows.UI.Color), typeof(Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.DisplayModeAnimation), new Microsoft.UI.Xaml.PropertyMetadata(Windows.UI.Color.FromArgb(255, 137, 137, 137), new Microsoft.UI.Xaml.PropertyChangedCallback(OnBorderPrimaryChanged)));
        public static readonly Microsoft.UI.Xaml.DependencyProperty ContentAccentProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ContentAccent", typeof(Windows.UI.Color), typeof(Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.DisplayModeAnimation), new Microsoft.UI.Xaml.PropertyMetadata(Windows.UI.Color.FromArgb(255, 55, 105, 255), new Microsoft.UI.Xaml.PropertyChangedCallback(OnContentAccentChanged)));
        public static readonly Microsoft.UI.Xaml.DependencyProperty ContentPrimaryProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ContentPrimary", typeof(Windows.UI.Color), typeof(Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.DisplayModeAnimation), new Microsoft.UI.Xaml.PropertyMetadata(Windows.UI.Color.FromArgb(255, 137, 137, 137), new Microsoft.UI.Xaml.PropertyChangedCallback(OnContentPrimaryChanged)));
        public static readonly Microsoft.UI.Xaml.DependencyProperty SurfaceGlassProperty = Microsoft.UI.Xaml.DependencyProperty.Register("SurfaceGlass", typeof(Windows.UI.Color), typeof(Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.DisplayModeAnimation), new Microsoft.UI.Xaml.PropertyMetadata(Windows.UI.Color.FromArgb(255, 137, 137, 137), new Microsoft.UI.Xaml.PropertyChangedCallback(OnSurfaceGlassChanged)));
        /// <summary>
        /// Same as the two-argument overload, with the diagnostics output thrown away.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(Microsoft.UI.Composition.Compositor compositor)
        {
            object ignored;
            return TryCreateAnimatedVisual(compositor, out ignored);
        }
        /// <summary>
        /// Always returns a new visual and sets diagnostics to null. The property set has to exist
        /// before the constructor runs, because the brushes bind their Color expressions to it
        /// while the tree is being built.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(Microsoft.UI.Composition.Compositor compositor, out object diagnostics)
        {
            diagnostics = null;
            EnsureThemeProperties(compositor);
            var result = new DisplayModeAnimation_AnimatedVisual(compositor, _themeProperties);
            // Must follow construction: CreateAnimations reads brush and shape fields that only
            // the constructor's Root() call fills in, and it would hit null fields if the tree had
            // not been built.
            result.CreateAnimations();

            return result;
        }

        /// <summary>
        /// One playable instance of the animation; every host request gets its own tree, brushes
        /// and controller, while the theme property set is shared with the outer source.
        /// </summary>
        private sealed class DisplayModeAnimation_AnimatedVisual : Microsoft.UI.Xaml.Controls.IAnimatedVisual, System.IDisposable, Microsoft.UI.Xaml.Controls.IAnimatedVisual2
        {
            /// <summary>
            /// Local copy of the 4 second duration so the helper methods here can refer to it
            /// directly.
            /// </summary>
            private const long c_durationTicks = DisplayModeAnimation.c_durationTicks;
            private readonly Microsoft.UI.Composition.Compositor _c;
            /// <summary>
            /// A single expression animation reused for every expression binding in this class;
            /// each binding rewrites its expression and reference parameters before starting it.
            /// </summary>
            private readonly Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Belongs to the outer source and is shared with other visuals; Dispose here leaves it
            /// alone.
            /// </summary>
            private readonly Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
            // Fields for AnimationController: "AnimationController_0"
            private Microsoft.UI.Composition.AnimationController _animationController_0;
            // Fields for CompositionColorBrush: "ThemeColor_BorderPrimary_0"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_BorderPrimary_0;
            // Fields for CompositionColorBrush: "ThemeColor_BorderPrimary_1"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_BorderPrimary_1;
            // Fields for CompositionColorBrush: "ThemeColor_ContentAccent_0"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentAccent_0;
            // Fields for CompositionColorBrush: "ThemeColor_ContentAccent_1"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentAccent_1;
            // Fields for CompositionColorBrush: "ThemeColor_ContentAccent_2"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentAccent_2;
            // Fields for CompositionColorBrush: "ThemeColor_ContentAccent_3"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentAccent_3;
            // Fields for CompositionColorBrush: "ThemeColor_ContentAccent_4"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentAccent_4;
            // Fields for CompositionColorBrush: "ThemeColor_ContentPrimary_0"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_0;
            // Fields for CompositionColorBrush: "ThemeColor_ContentPrimary_1"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_ContentPrimary_1;
            // Fields for CompositionColorBrush: "ThemeColor_SurfaceGlass_0"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_SurfaceGlass_0;
            // Fields for CompositionColorBrush: "ThemeColor_SurfaceGlass_1"
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_SurfaceGlass_1;
            // Fields for CompositionContainerShape: "ContainerShape"
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape;
            // Fields for CompositionRoundedRectangleGeometry: "RoundedRectangle_200x117"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry _roundedRectangle_200x117;
            // Fields for CompositionSpriteShape: "SpriteShape_12"
            private Microsoft.UI.Composition.CompositionSpriteShape _spriteShape_12;
            // Fields for ContainerVisual: "Root"
            private Microsoft.UI.Composition.ContainerVisual _root;
            // Fields for CubicBezierEasingFunction: "CubicBezierEasingFunction_0"
            private Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            // Fields for CubicBezierEasingFunction: "CubicBezierEasingFunction_1"
            private Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            // Fields for StepEasingFunction: "HoldThenStepEasingFunction"
            private Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;

            /// <summary>
            /// The expression animation has to be created before Root() runs, because building the
            /// tree creates brushes that call BindProperty, and BindProperty uses that object.
            /// </summary>
            internal DisplayModeAnimation_AnimatedVisual(Microsoft.UI.Composition.Compositor compositor, Microsoft.UI.Composition.CompositionPropertySet themeProperties)
            {
                _c = compositor;
                _themeProperties = themeProperties;
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                // Force lazy-loading of shared CompositionObjects
                Root();
            }

            // IAnimatedVisual
            public Microsoft.UI.Composition.Visual RootVisual
            {
                // Filled in by the constructor's Root() call, so it is set for the whole life of
                // the instance.
                get { return _root; }
            }

            public TimeSpan Duration
            {
                // Reports the same 4 seconds as the outer source and the keyframe animations.
                get { return TimeSpan.FromTicks(DisplayModeAnimation_AnimatedVisual.c_durationTicks); }
            }

            /// <summary>
            /// Disposes only the root visual; the shared theme property set belongs to the outer
            /// source and is not touched.
            /// </summary>
            void System.IDisposable.Dispose()
            {
                _root?.Dispose();
            }

            /// <summary>
            /// Matches the 640 by 400 size given to ShapeVisual_0; every translation and offset in
            /// this class is in this coordinate space.
            /// </summary>
            public Vector2 Size { get { return new Vector2(640f, 400f); } }

            /// <summary>
            /// Clears parameters first because the shared expression animation still carries
            /// reference parameters from the previous binding, which would otherwise stay attached
            /// to the next expression.
            /// </summary>
            private void BindProperty(Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName, Microsoft.UI.Composition.CompositionObject referencedObject)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);

                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// Variant with two reference parameters, used by brushes whose alpha depends on both
            /// the theme set ("_theme") and their own Opacity0 value ("my").
            /// </summary>
            private void BindProperty2(Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName0, Microsoft.UI.Composition.CompositionObject referencedObject0, string referenceParameterName1, Microsoft.UI.Composition.CompositionObject referencedObject1)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName0, referencedObject0);
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName1, referencedObject1);

                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// Sets the 4 second duration and the first keyframe; callers add the remaining
            /// keyframes with progress keys between 0 and 1 in increasing order, each key being a
            /// fraction of the full run.
            /// </summary>
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation (float initialProgress, float initialValue, Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                Microsoft.UI.Composition.ScalarKeyFrameAnimation result = _c.CreateScalarKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(DisplayModeAnimation_AnimatedVisual.c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Vector2 counterpart of the scalar helper, used for the Offset and Scale animations
            /// of the container and the path shape.
            /// </summary>
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation (float initialProgress, Vector2 initialValue, Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                Microsoft.UI.Composition.Vector2KeyFrameAnimation result = _c.CreateVector2KeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(DisplayModeAnimation_AnimatedVisual.c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Overload without a fill brush, for shapes that only draw a stroke, such as
            /// SpriteShape_06.
            /// </summary>
            private Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape (Microsoft.UI.Composition.CompositionGeometry geometry, Matrix3x2 transformMatrix)
            {
                Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                return result;
            }

            /// <summary>
            /// Most shapes in the tree are created through this overload: geometry, a pure
            /// translation matrix and a fill brush.
            /// </summary>
            private Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape (Microsoft.UI.Composition.CompositionGeometry geometry, Matrix3x2 transformMatrix, Microsoft.UI.Composition.CompositionBrush fillBrush)
            {
                Microsoft.UI.Composition.CompositionSpriteShape result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                result.FillBrush = fillBrush;
                return result;
            }

            // Animation for "AnimationController_0"
            private AnimationController AnimationController_0()
            {
                // Cached so that all ten animations started in CreateAnimations share one
                // controller and move together.
                if (_animationController_0 != null)
                {
                    return _animationController_0;
                }
                // Paused so the controller does not advance on its own clock. The binding makes
                // its Progress follow _root.Properties["Progress"]; writing 0.5 there puts every
                // animation at its 2 second point. _root is already set here, because the
                // constructor builds the tree before CreateAnimations asks for the controller.
                Microsoft.UI.Composition.AnimationController result = _animationController_0 = _c.CreateAnimationController();
                result.Pause();
                BindProperty(_animationController_0, "Progress", "_.Progress", "_", _root);
                return result;
            }

            /// <summary>
            /// Builds a closed seven-point polygon with Win2D inside a 13 by 20 box whose top-left
            /// corner is the origin; SpriteShape_12 fills it, and its Offset animation moves it
            /// around.
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry()
            {
                Microsoft.Graphics.Canvas.Geometry.CanvasGeometry PathGeometry_1;
                using(Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder pathBuilder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    // Winding fill rule for the path's filled area.
                    pathBuilder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    pathBuilder.BeginFigure(new Vector2(0f, 0f));
                    pathBuilder.AddLine(new Vector2(0f, 18.5f));
                    pathBuilder.AddLine(new Vector2(4.6f, 14f));
                    pathBuilder.AddLine(new Vector2(7.6f, 20f));
                    pathBuilder.AddLine(new Vector2(10.4f, 18.8f));
                    pathBuilder.AddLine(new Vector2(7.4f, 13f));
                    pathBuilder.AddLine(new Vector2(13f, 12.6f));
                    // Draws back to the starting point and then also closes the figure.
                    pathBuilder.AddLine(new Vector2(0f, 0f));
                    pathBuilder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    PathGeometry_1 = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(pathBuilder);
                }
                return PathGeometry_1;
            }
            // Brush for "ThemeColor_BorderPrimary_0"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_BorderPrimary_0()
            {
                if (_themeColor_BorderPrimary_0 != null)
                {
                    return _themeColor_BorderPrimary_0;
                }
                // ColorRGB takes alpha, red, green and blue, so the expression passes W, X, Y, Z
                // from the stored vector: the border color at its full alpha.
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_BorderPrimary_0 = _c.CreateColorBrush();
                BindProperty(_themeColor_BorderPrimary_0, "Color", "ColorRGB(_theme.BorderPrimary.W,_theme.BorderPrimary.X,_theme.BorderPrimary.Y,_theme.BorderPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            // Brush for "ThemeColor_BorderPrimary_1"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_BorderPrimary_1()
            {
                if (_themeColor_BorderPrimary_1 != null)
                {
                    return _themeColor_BorderPrimary_1;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_BorderPrimary_1 = _c.CreateColorBrush();
                // Same border color with alpha scaled to 45 percent; the default alpha 255 becomes
                // 114.75.
                BindProperty(_themeColor_BorderPrimary_1, "Color", "ColorRGB(_theme.BorderPrimary.W*0.45,_theme.BorderPrimary.X,_theme.BorderPrimary.Y,_theme.BorderPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            // Brush for "ThemeColor_ContentAccent_0"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentAccent_0()
            {
                if (_themeColor_ContentAccent_0 != null)
                {
                    return _themeColor_ContentAccent_0;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentAccent_0 = _c.CreateColorBrush();
                // The brush's own property set holds Opacity0, which starts at 0 so the brush is
                // fully transparent until CreateAnimations animates it. The expression multiplies
                // the theme alpha by it; with default alpha 255 and Opacity0 at 0.12, alpha is
                // 30.6.
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentAccent_0.Properties;
                my.InsertScalar("Opacity0", 0);
                BindProperty2(_themeColor_ContentAccent_0, "Color", "ColorRGB(_theme.ContentAccent.W*my.Opacity0,_theme.ContentAccent.X,_theme.ContentAccent.Y,_theme.ContentAccent.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_ContentAccent_1"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentAccent_1()
            {
                if (_themeColor_ContentAccent_1 != null)
                {
                    return _themeColor_ContentAccent_1;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentAccent_1 = _c.CreateColorBrush();
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentAccent_1.Properties;
                my.InsertScalar("Opacity0", 0);
                // Same pattern; Opacity0ScalarAnimation_0_to_0_1 drives Opacity0 here up to 1, for
                // the stroke of SpriteShape_06.
                BindProperty2(_themeColor_ContentAccent_1, "Color", "ColorRGB(_theme.ContentAccent.W*my.Opacity0,_theme.ContentAccent.X,_theme.ContentAccent.Y,_theme.ContentAccent.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_ContentAccent_2"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentAccent_2()
            {
                if (_themeColor_ContentAccent_2 != null)
                {
                    return _themeColor_ContentAccent_2;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentAccent_2 = _c.CreateColorBrush();
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentAccent_2.Properties;
                my.InsertScalar("Opacity0", 0);
                // Same pattern; Opacity0ScalarAnimation_0_to_0_2 drives Opacity0 here up to 0.16,
                // for the fill of SpriteShape_07.
                BindProperty2(_themeColor_ContentAccent_2, "Color", "ColorRGB(_theme.ContentAccent.W*my.Opacity0,_theme.ContentAccent.X,_theme.ContentAccent.Y,_theme.ContentAccent.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_ContentAccent_3"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentAccent_3()
            {
                if (_themeColor_ContentAccent_3 != null)
                {
                    return _themeColor_ContentAccent_3;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentAccent_3 = _c.CreateColorBrush();
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentAccent_3.Properties;
                my.InsertScalar("Opacity0", 0);
                // Same pattern, peaking at 1 through Opacity0ScalarAnimation_0_to_0_3; this one
                // brush colors both the stroke of SpriteShape_07 and the fill of SpriteShape_11.
                BindProperty2(_themeColor_ContentAccent_3, "Color", "ColorRGB(_theme.ContentAccent.W*my.Opacity0,_theme.ContentAccent.X,_theme.ContentAccent.Y,_theme.ContentAccent.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_ContentAccent_4"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentAccent_4()
            {
                if (_themeColor_ContentAccent_4 != null)
                {
                    return _themeColor_ContentAccent_4;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentAccent_4 = _c.CreateColorBrush();
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentAccent_4.Properties;
                my.InsertScalar("Opacity0", 0);
                // Same pattern, peaking at 0.42 through Opacity0ScalarAnimation_0_to_0_4;
                // SpriteShape_08, _09 and _10 all share this brush.
                BindProperty2(_themeColor_ContentAccent_4, "Color", "ColorRGB(_theme.ContentAccent.W*my.Opacity0,_theme.ContentAccent.X,_theme.ContentAccent.Y,_theme.ContentAccent.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_ContentPrimary_0"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_0()
            {
                if (_themeColor_ContentPrimary_0 != null)
                {
                    return _themeColor_ContentPrimary_0;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentPrimary_0 = _c.CreateColorBrush();
                // Full-alpha ContentPrimary color, used for the bar in SpriteShape_01.
                BindProperty(_themeColor_ContentPrimary_0, "Color", "ColorRGB(_theme.ContentPrimary.W,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties);
                return result;
            }

            // Brush for "ThemeColor_ContentPrimary_1"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_ContentPrimary_1()
            {
                if (_themeColor_ContentPrimary_1 != null)
                {
                    return _themeColor_ContentPrimary_1;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_ContentPrimary_1 = _c.CreateColorBrush();
                Microsoft.UI.Composition.CompositionPropertySet my = _themeColor_ContentPrimary_1.Properties;
                my.InsertScalar("Opacity0", 0);
                // ContentPrimary with its own Opacity0, driven by
                // Opacity0ScalarAnimation_0_to_0_5, for the path shape SpriteShape_12.
                BindProperty2(_themeColor_ContentPrimary_1, "Color", "ColorRGB(_theme.ContentPrimary.W*my.Opacity0,_theme.ContentPrimary.X,_theme.ContentPrimary.Y,_theme.ContentPrimary.Z)", "_theme", _themeProperties, "my", my);
                return result;
            }

            // Brush for "ThemeColor_SurfaceGlass_0"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_SurfaceGlass_0()
            {
                if (_themeColor_SurfaceGlass_0 != null)
                {
                    return _themeColor_SurfaceGlass_0;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_SurfaceGlass_0 = _c.CreateColorBrush();
                // Glass fill at 9 percent of the theme alpha; 255 becomes 22.95.
                BindProperty(_themeColor_SurfaceGlass_0, "Color", "ColorRGB(_theme.SurfaceGlass.W*0.09,_theme.SurfaceGlass.X,_theme.SurfaceGlass.Y,_theme.SurfaceGlass.Z)", "_theme", _themeProperties);
                return result;
            }

            // Brush for "ThemeColor_SurfaceGlass_1"
            private Microsoft.UI.Composition.CompositionColorBrush ThemeColor_SurfaceGlass_1()
            {
                if (_themeColor_SurfaceGlass_1 != null)
                {
                    return _themeColor_SurfaceGlass_1;
                }
                Microsoft.UI.Composition.CompositionColorBrush result = _themeColor_SurfaceGlass_1 = _c.CreateColorBrush();
                // Glass fill at 13 percent of the theme alpha; 255 becomes 33.15.
                BindProperty(_themeColor_SurfaceGlass_1, "Color", "ColorRGB(_theme.SurfaceGlass.W*0.13,_theme.SurfaceGlass.X,_theme.SurfaceGlass.Y,_theme.SurfaceGlass.Z)", "_theme", _themeProperties);
                return result;
            }

            // Shape for "ContainerShape"
            private Microsoft.UI.Composition.CompositionContainerShape ContainerShape()
            {
                if (_containerShape != null)
                {
                    return _containerShape;
                }
                // Cached in a field because CreateAnimations animates _containerShape's Scale and
                // Offset. Its children have no transform of their own, so their geometry offsets
                // are relative to the container's animated position and they scale around its
                // origin.
                Microsoft.UI.Composition.CompositionContainerShape result = _containerShape = _c.CreateContainerShape();
                Microsoft.UI.Composition.CompositionContainerShape target = result;
                target.Shapes.Add(SpriteShape_07());
                target.Shapes.Add(SpriteShape_08());
                target.Shapes.Add(SpriteShape_09());
                target.Shapes.Add(SpriteShape_10());
                target.Shapes.Add(SpriteShape_11());
                return result;
            }

            // Shape for "PathGeometry_0"
            private Microsoft.UI.Composition.CompositionPathGeometry PathGeometry()
            {
                // Creates a new path geometry on every call; SpriteShape_12 is the only caller and
                // is cached, so this runs once per visual.
                return _c.CreatePathGeometry(new Microsoft.UI.Composition.CompositionPath(Geometry()));
            }

            // Shape for "Rectangle_135x5"
            private Microsoft.UI.Composition.CompositionRectangleGeometry Rectangle_135x5()
            {
                Microsoft.UI.Composition.CompositionRectangleGeometry result = _c.CreateRectangleGeometry();
                // Centered horizontally (-67.5 is half of 135) with its top edge 33.5 units above
                // the container origin.
                result.Offset = new Vector2(-67.5f, -33.5f);
                result.Size = new Vector2(135f, 5f);
                return result;
            }

            // Shape for "RoundedRectangle_72x10"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_72x10()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(5f, 5f);
                // This bar and the 86 and 96 wide bars all start at x = -64 and sit at y = -15, 3
                // and 21, 18 units apart, so they form a left-aligned stack inside the 140 by 88
                // container panel.
                result.Offset = new Vector2(-64f, 3f);
                result.Size = new Vector2(72f, 10f);
                return result;
            }

            // Shape for "RoundedRectangle_86x10"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_86x10()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(5f, 5f);
                result.Offset = new Vector2(-64f, 21f);
                result.Size = new Vector2(86f, 10f);
                return result;
            }

            // Shape for "RoundedRectangle_96x10"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_96x10()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(5f, 5f);
                result.Offset = new Vector2(-64f, -15f);
                result.Size = new Vector2(96f, 10f);
                return result;
            }

            // Shape for "RoundedRectangle_110x10"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_110x10()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(5f, 5f);
                // Centered horizontally; after SpriteShape_01's translation by (320,268) it covers
                // x 265 to 375 and y 374 to 384.
                result.Offset = new Vector2(-55f, 106f);
                result.Size = new Vector2(110f, 10f);
                return result;
            }


            // Shape for "RoundedRectangle_120x74"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_120x74()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(10f, 10f);
                // Spans x -130 to -10 and y -88 to -14; after translation by (320,268) that is x
                // 190 to 310 and y 180 to 254, left of the 130 by 80 panel at x 340 to 470.
                result.Offset = new Vector2(-130f, -88f);
                result.Size = new Vector2(120f, 74f);
                return result;
            }

            // Shape for "RoundedRectangle_130x80"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_130x80()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(10f, 10f);
                result.Offset = new Vector2(20f, -66f);
                result.Size = new Vector2(130f, 80f);
                return result;
            }

            // Shape for "RoundedRectangle_140x88"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_140x88()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(12f, 12f);
                // Centered on its origin (-70 and -44 are half of 140 and 88), so the container's
                // Scale shrinks it around its middle.
                result.Offset = new Vector2(-70f, -44f);
                result.Size = new Vector2(140f, 88f);
                return result;
            }

            // Shape for "RoundedRectangle_200x117"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_200x117()
            {
                // Cached because SpriteShape_04 and SpriteShape_06 draw the same geometry; the
                // other geometry builders return a new object on each call.
                if (_roundedRectangle_200x117 != null)
                {
                    return _roundedRectangle_200x117;
                }
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _roundedRectangle_200x117 = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(20f, 20f);
                // Centered on its origin; half of 200 by 117 is 100 by 58.5.
                result.Offset = new Vector2(-100f, -58.5f);
                result.Size = new Vector2(200f, 117f);
                return result;
            }

            // Shape for "RoundedRectangle_224x141"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_224x141()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(28f, 28f);
                // 24 units larger than the 200 by 117 panel in each dimension, so when centered at
                // the same point it extends 12 units past every edge.
                result.Offset = new Vector2(-112f, -70.5f);
                result.Size = new Vector2(224f, 141f);
                return result;
            }

            // Shape for "RoundedRectangle_340x212"
            private Microsoft.UI.Composition.CompositionRoundedRectangleGeometry RoundedRectangle_340x212()
            {
                Microsoft.UI.Composition.CompositionRoundedRectangleGeometry result = _c.CreateRoundedRectangleGeometry();
                result.CornerRadius = new Vector2(28f, 28f);
                // Centered on its origin; half of 340 by 212 is 170 by 106.
                result.Offset = new Vector2(-170f, -106f);
                result.Size = new Vector2(340f, 212f);
                return result;
            }

            // Shape for "SpriteShape_00"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_00()
            {
                // The matrix is a pure translation that puts the panel's center at (320,268), so
                // it covers x 150 to 490 and y 162 to 374 of the 640 by 400 visual.
                var geometry = RoundedRectangle_340x212();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 268), ThemeColor_SurfaceGlass_0());
                // Stroke settings repeated on every stroked shape: rounded caps and joins, miter
                // limit 2 and a 5 unit width.
                result.StrokeBrush = ThemeColor_BorderPrimary_0();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_01"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_01()
            {
                var geometry = RoundedRectangle_110x10();
                // A ContentPrimary bar near the bottom edge of the large lower panel.
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 268), ThemeColor_ContentPrimary_0());
                return result;
            }

            // Shape for "SpriteShape_02"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_02()
            {
                var geometry = RoundedRectangle_130x80();
                // Smaller inner panel with the 13 percent glass fill and the 45 percent border,
                // sharing brushes with SpriteShape_03.
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 268), ThemeColor_SurfaceGlass_1());
                result.StrokeBrush = ThemeColor_BorderPrimary_1();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_03"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_03()
            {
                var geometry = RoundedRectangle_120x74();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 268), ThemeColor_SurfaceGlass_1());
                result.StrokeBrush = ThemeColor_BorderPrimary_1();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_04"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_04()
            {
                var geometry = RoundedRectangle_200x117();
                // Upper panel centered at (320,74), covering x 220 to 420 and y 15.5 to 132.5,
                // with the same fill and border brushes as the large lower panel.
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 74), ThemeColor_SurfaceGlass_0());
                result.StrokeBrush = ThemeColor_BorderPrimary_0();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_05"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_05()
            {
                var geometry = RoundedRectangle_224x141();
                // Accent fill behind the upper panel, invisible until Opacity0 rises to 0.12
                // between frames 88 and 106.
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 74), ThemeColor_ContentAccent_0());
                return result;
            }

            // Shape for "SpriteShape_06"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_06()
            {
                var geometry = RoundedRectangle_200x117();
                // No fill; only an accent outline drawn over the upper panel, using the same
                // cached geometry as SpriteShape_04.
                var result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 320, 74));
                result.StrokeBrush = ThemeColor_ContentAccent_1();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_07"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_07()
            {
                // Container children are created without a transform matrix; their position comes
                // only from the container's animated Offset and Scale.
                var geometry = RoundedRectangle_140x88();
                var result = _c.CreateSpriteShape(geometry);
                // Fill and stroke use separate brushes so the fill can peak at 0.16 opacity while
                // the stroke reaches 1.
                result.FillBrush = ThemeColor_ContentAccent_2();
                result.StrokeBrush = ThemeColor_ContentAccent_3();
                result.StrokeDashCap = Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 5f;
                return result;
            }

            // Shape for "SpriteShape_08"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_08()
            {
                var geometry = RoundedRectangle_86x10();
                var result = _c.CreateSpriteShape(geometry);
                // The three bars share one brush, so one Opacity0 animation fades all of them
                // together.
                result.FillBrush = ThemeColor_ContentAccent_4();
                return result;
            }

            // Shape for "SpriteShape_09"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_09()
            {
                var geometry = RoundedRectangle_72x10();
                var result = _c.CreateSpriteShape(geometry);
                result.FillBrush = ThemeColor_ContentAccent_4();
                return result;
            }

            // Shape for "SpriteShape_10"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_10()
            {
                var geometry = RoundedRectangle_96x10();
                var result = _c.CreateSpriteShape(geometry);
                result.FillBrush = ThemeColor_ContentAccent_4();
                return result;
            }

            // Shape for "SpriteShape_11"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_11()
            {
                var geometry = Rectangle_135x5();
                var result = _c.CreateSpriteShape(geometry);
                // Reuses the brush of SpriteShape_07's stroke, so this thin rectangle fades with
                // that outline.
                result.FillBrush = ThemeColor_ContentAccent_3();
                return result;
            }

            // Shape for "SpriteShape_12"
            private Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_12()
            {
                if (_spriteShape_12 != null)
                {
                    return _spriteShape_12;
                }
                // Cached because CreateAnimations animates _spriteShape_12's Scale and Offset.
                Microsoft.UI.Composition.CompositionSpriteShape result = _spriteShape_12 = _c.CreateSpriteShape(PathGeometry());
                result.FillBrush = ThemeColor_ContentPrimary_1();
                return result;
            }

            // Visual for "Root"
            private Microsoft.UI.Composition.ContainerVisual Root()
            {
                if (_root != null)
                {
                    return _root;
                }
                // Progress starts at 0.0; the controller's Progress expression reads this scalar,
                // so hosts move the animation by writing it.
                Microsoft.UI.Composition.ContainerVisual result = _root = _c.CreateContainerVisual();
                result.Properties.InsertScalar("Progress", 0.0f);
                // The single ShapeVisual holds every shape in this animation.
                result.Children.InsertAtTop(ShapeVisual_0());
                return result;
            }

            // CubicBezierEasingFunction: "CubicBezierEasingFunction_0"
            private Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                if (_cubicBezierEasingFunction_0 != null)
                {
                    return _cubicBezierEasingFunction_0;
                }
                // Control points (0.4,0) and (0.2,1); used for the fades and most holds and
                // returns.
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new Vector2(0.4f, 0f), new Vector2(0.2f, 1f));
            }

            // CubicBezierEasingFunction: "CubicBezierEasingFunction_1"
            private Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                if (_cubicBezierEasingFunction_1 != null)
                {
                    return _cubicBezierEasingFunction_1;
                }
                // Control points (0.5,0) and (0.16,1); used only for the keyframes that move from
                // the start position to (320,74) or (332,42) and for the deepest scale point.
                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new Vector2(0.5f, 0f), new Vector2(0.16f, 1f));
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_0"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_0()
            {
                // Keys are in 30ths of the run, and each 30th is 8 of the 240 frames (about 0.133
                // s). Opacity stays 0 until frame 88, rises to 0.12 by frame 106, holds until
                // frame 206 and falls to 0 by frame 224.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(11.0f / 30, 0f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(13.25f / 30, 0.12f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(25.75f / 30, 0.12f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(28f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_1"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_1()
            {
                // Same timing as the previous animation, but it rises to full opacity; it drives
                // the outline of the upper panel.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(11.0f / 30, 0f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(13.25f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(25.75f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(28f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_2"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_2()
            {
                // Rises to 0.16 by frame 10 (1.25 × 8), holds until frame 214 and returns to 0 by
                // frame 232.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(1.25f / 30, 0.16f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(26.75f / 30, 0.16f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_3"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_3()
            {
                // Same timing as the 0.16 animation, but peaking at 1; it drives the container
                // outline and the thin rectangle.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(1.25f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(26.75f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_4"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_4()
            {
                // Same timing again, peaking at 0.42 for the three bars.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(1.25f / 30, 0.42f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(26.75f / 30, 0.42f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // ScalarKeyFrameAnimation: "Opacity0ScalarAnimation_0_to_0_5"
            private Microsoft.UI.Composition.ScalarKeyFrameAnimation Opacity0ScalarAnimation_0_to_0_5()
            {
                // Fades the path shape in by frame 14, holds until frame 190 and fades it out by
                // frame 206, before the other accent shapes finish fading.
                var result = CreateScalarKeyFrameAnimation(0f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(1.75f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(23.75f / 30, 1f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(25.75f / 30, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            // Visual for "ShapeVisual_0"
            private Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
            {
                // Shapes are drawn in the order added, so the path shape added last appears above
                // the panels and the container.
                Microsoft.UI.Composition.ShapeVisual result = _c.CreateShapeVisual();
                result.Size = new Vector2(640f, 400f);
                result.Shapes.Add(SpriteShape_00());
                result.Shapes.Add(SpriteShape_01());
                result.Shapes.Add(SpriteShape_02());
                result.Shapes.Add(SpriteShape_03());
                result.Shapes.Add(SpriteShape_04());
                result.Shapes.Add(SpriteShape_05());
                result.Shapes.Add(SpriteShape_06());
                result.Shapes.Add(ContainerShape());
                result.Shapes.Add(SpriteShape_12());
                return result;
            }

            // StepEasingFunction: "HoldThenStepEasingFunction"
            private Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
            {
                if (_holdThenStepEasingFunction != null)
                {
                    return _holdThenStepEasingFunction;
                }
                // Cached and shared. With one step and a single-frame final step, the value holds
                // the previous keyframe's value and jumps at the end of the segment. At keyframe 0
                // it only sets the start value, and at the return keys it snaps the shapes back
                // without blending.
                Microsoft.UI.Composition.StepEasingFunction result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }

            // StepEasingFunction: "StepThenHoldEasingFunction"
            private Microsoft.UI.Composition.StepEasingFunction StepThenHoldEasingFunction()
            {
                // Created fresh on every call, unlike the hold-then-step function; only the first
                // keyframe of ScaleVector2Animation_1 uses it.
                Microsoft.UI.Composition.StepEasingFunction result = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }

            // Vector2KeyFrameAnimation: "OffsetVector2Animation_0"
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_0()
            {
                // Holds the container at (255,312) until frame 40, eases it to (320,74) by frame
                // 102, holds there until frame 236 and jumps back at frame 237, so every loop
                // starts from the same place.
                var result = CreateVector2KeyFrameAnimation(0f/1.0f, new Vector2(255, 312),  HoldThenStepEasingFunction());
                result.InsertKeyFrame(5f/30, new Vector2(255, 312),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(12.75f/30, new Vector2(320, 74),  CubicBezierEasingFunction_1());
                result.InsertKeyFrame(29.5f/30, new Vector2(320, 74),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29.625f/30, new Vector2(255, 312),  HoldThenStepEasingFunction());
                return result;
            }

            // Vector2KeyFrameAnimation: "OffsetVector2Animation_1"
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation OffsetVector2Animation_1()
            {
                // Same timing as the container offset; the path shape goes from (268,275) to
                // (332,42), staying 13 right and 37 up from the container's start position and 12
                // right and 32 up at the end.
                var result = CreateVector2KeyFrameAnimation(0f/1.0f, new Vector2(268, 275),  HoldThenStepEasingFunction());
                result.InsertKeyFrame(5f/30, new Vector2(268, 275),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(12.75f/30, new Vector2(332, 42),  CubicBezierEasingFunction_1());
                result.InsertKeyFrame(29.5f/30, new Vector2(332, 42),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29.625f/30, new Vector2(268, 275),  HoldThenStepEasingFunction());
                return result;
            }

            // Vector2KeyFrameAnimation: "ScaleVector2Animation_0"
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation ScaleVector2Animation_0()
            {
                // Container scale: 1 until frame 34, 0.93 at frame 42, 0.83 at frame 96, back up
                // to 0.91 at frame 110, settling at 0.88 at frame 124. It holds there until frame
                // 236 and snaps to 1 at frame 237.
                var result = CreateVector2KeyFrameAnimation(0f/1.0f, new Vector2(1, 1),  HoldThenStepEasingFunction());
                result.InsertKeyFrame(4.25f/30, new Vector2(1, 1),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(5.25f/30, new Vector2(0.93f, 0.93f),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(12f/30, new Vector2(0.83f, 0.83f),  CubicBezierEasingFunction_1());
                result.InsertKeyFrame(13.75f/30, new Vector2(0.91f, 0.91f),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(15.5f/30, new Vector2(0.88f, 0.88f),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29.5f/30, new Vector2(0.88f, 0.88f),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(29.625f/30, new Vector2(1, 1),  HoldThenStepEasingFunction());
                return result;
            }

            // Vector2KeyFrameAnimation: "ScaleVector2Animation_1"
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation ScaleVector2Animation_1()
            {
                // Path shape scale: stays 1 until frame 30, dips to 0.86 at frame 40 and is back
                // to 1 at frame 54, before the move toward the upper panel starts.
                var result = CreateVector2KeyFrameAnimation(0f/1.0f, new Vector2(1, 1),  StepThenHoldEasingFunction());
                result.InsertKeyFrame(3.75f/30, new Vector2(1, 1),  HoldThenStepEasingFunction());
                result.InsertKeyFrame(5f/30, new Vector2(0.86f, 0.86f),  CubicBezierEasingFunction_0());
                result.InsertKeyFrame(6.75f/30, new Vector2(1, 1),  CubicBezierEasingFunction_0());
                return result;
            }


            // IAnimatedVisual2
            public void CreateAnimations()
            {
                // Requires the constructor to have filled the six brush fields and both shape
                // fields. All ten animations share one controller, so they stay in step with the
                // root's Progress.
                _themeColor_ContentAccent_0.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_0(), AnimationController_0());
                _themeColor_ContentAccent_1.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_1(), AnimationController_0());
                _themeColor_ContentAccent_2.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_2(), AnimationController_0());
                _themeColor_ContentAccent_3.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_3(), AnimationController_0());
                _themeColor_ContentAccent_4.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_4(), AnimationController_0());
                _themeColor_ContentPrimary_1.Properties.StartAnimation("Opacity0", Opacity0ScalarAnimation_0_to_0_5(), AnimationController_0());
                _containerShape.StartAnimation("Scale", ScaleVector2Animation_0(), AnimationController_0());
                _containerShape.StartAnimation("Offset", OffsetVector2Animation_0(), AnimationController_0());
                _spriteShape_12.StartAnimation("Scale", ScaleVector2Animation_1(), AnimationController_0());
                _spriteShape_12.StartAnimation("Offset", OffsetVector2Animation_1(), AnimationController_0());
            }

            /// <summary>
            /// Stops the same ten property animations that CreateAnimations starts; an animation
            /// added to one method must be added to the other.
            /// </summary>
            public void DestroyAnimations()
            {
                _themeColor_ContentAccent_0.Properties.StopAnimation("Opacity0");
                _themeColor_ContentAccent_1.Properties.StopAnimation("Opacity0");
                _themeColor_ContentAccent_2.Properties.StopAnimation("Opacity0");
                _themeColor_ContentAccent_3.Properties.StopAnimation("Opacity0");
                _themeColor_ContentAccent_4.Properties.StopAnimation("Opacity0");
                _themeColor_ContentPrimary_1.Properties.StopAnimation("Opacity0");
                _containerShape.StopAnimation("Scale");
                _containerShape.StopAnimation("Offset");
                _spriteShape_12.StopAnimation("Scale");
                _spriteShape_12.StopAnimation("Offset");
            }
        }

        public double FrameCount
        {
            // 240 frames at 60 per second match the 4 second duration.
            get { return 240d; }
        }

        public double Framerate
        {
            get { return 60d; }
        }

        public TimeSpan Duration
        {
            get { return TimeSpan.FromTicks(DisplayModeAnimation.c_durationTicks); }
        }

        /// <summary>
        /// Maps a frame to a 0 to 1 progress value, so frame 120 gives 0.5. The result is not
        /// clamped, and frame 300 gives 1.25.
        /// </summary>
        public double FrameToProgress(double frameNumber)
        {
            return (double)(frameNumber / 240d);
        }

        /// <summary>
        /// Returns a new empty dictionary on each call, so no named markers are offered.
        /// </summary>
        public System.Collections.Generic.IReadOnlyDictionary<string,double> Markers { get { return new System.Collections.Generic.Dictionary<string,double>(); } }

        /// <summary>
        /// The names are matched exactly and case-sensitively; an unknown name returns before any
        /// change. Assigning the dependency property runs its changed callback, which already
        /// writes the property set once that set exists.
        /// </summary>
        public void SetColorProperty(string propertyName, Windows.UI.Color value)
        {
            if (propertyName == "BorderPrimary") BorderPrimary = value;
             else if (propertyName == "ContentAccent") ContentAccent = value;
             else if (propertyName == "ContentPrimary") ContentPrimary = value;
             else if (propertyName == "SurfaceGlass") SurfaceGlass = value;
            else return;
            // Writes the same vector directly; before any visual is created the set is null, and
            // the value is picked up later from the dependency property by EnsureThemeProperties.
            if (_themeProperties != null)
            {
                _themeProperties.InsertVector4(propertyName, ColorAsVector4(value));
            }
        }
        public void SetScalarProperty(string propertyName, double value)
        {
        }
    }
}
