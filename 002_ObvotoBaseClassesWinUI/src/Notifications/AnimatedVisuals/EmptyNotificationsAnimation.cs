/*
 * Builds a composition scene of filled and stroked vector shapes and exposes it through the
 * animated-visual source interfaces. TryCreateAnimatedVisual constructs the nested visual class,
 * whose constructor calls Root(); Root's chain of lazy getters builds the shape tree and fills
 * every cached field. CreateAnimations then reads those fields directly, so it must follow
 * construction. Every animation runs on a paused AnimationController whose Progress is bound by
 * expression to the root visual's "Progress" scalar, so setting that one property positions the
 * whole scene. DestroyAnimations stops each property that CreateAnimations starts.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals
{
    /// <summary>
    /// Source object that holds no scene itself, only timing values, and builds a fresh nested
    /// visual on every TryCreateAnimatedVisual call. FrameCount 118 at a Framerate of 24 gives 118
    /// / 24 = 4.9166666 s, the same span that c_durationTicks encodes. Duration, FrameToProgress
    /// and the key-frame progress values below therefore all agree on one timeline.
    /// </summary>
    internal sealed class EmptyNotificationsAnimation : IAnimatedVisualSource, IAnimatedVisualSource2
    {
        /// <summary>
        /// Duration in 100-nanosecond ticks: 49,166,666 ticks is 4.9166666 s, which equals
        /// FrameCount / Framerate = 118 / 24. The nested class repeats this value in its own
        /// constant, and the two must change together. Otherwise the source's Duration and each
        /// key-frame animation's Duration would disagree.
        /// </summary>
        internal const long c_durationTicks = 49166666;

        /// <summary>
        /// Overload for callers that do not want diagnostics. It forwards to the two-argument
        /// overload and discards the out value, which that overload always sets to null.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(Compositor compositor)
        {
            object diagnostics;
            return TryCreateAnimatedVisual(compositor, out diagnostics);
        }

        /// <summary>
        /// Every call builds a complete new scene graph from the given compositor, and nothing is
        /// cached on this source object, so two callers get independent visuals. CreateAnimations
        /// must run after the constructor because it reads shape, brush and geometry fields that
        /// only the constructor's Root() call fills. The animations start already attached to
        /// paused controllers, so the scene shows its progress-0 state until the root's Progress
        /// property changes.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(Compositor compositor, out object diagnostics)
        {
            diagnostics = null;
            var result = new EmptyNotificationsAnimation_AnimatedVisual(compositor);
            result.CreateAnimations();
            return result;
        }
        /// <summary>
        /// Returns 118 frames. FrameToProgress divides by the same number, so frame 0 maps to
        /// progress 0 and frame 118 maps to progress 1.
        /// </summary>
        public double FrameCount { get { return 118.0; } }
        public double Framerate { get { return 24.0; } }
        public TimeSpan Duration { get { return TimeSpan.FromTicks(c_durationTicks); } }
        /// <summary>
        /// Plain linear mapping with no clamping. Frame 59 gives 59 / 118 = 0.5, frame 25 gives
        /// 0.21186441 (the value used in the first colour key frame), and a frame past 118 yields
        /// progress above 1.
        /// </summary>
        public double FrameToProgress(double frameNumber) { return frameNumber / 118; }
        /// <summary>
        /// No markers are defined. Each read allocates a new empty dictionary, so an entry one
        /// caller adds is never seen by another reader.
        /// </summary>
        public IReadOnlyDictionary<string, double> Markers { get { return new Dictionary<string, double>(); } }
        /// <summary>
        /// Both setters ignore their arguments. The source exposes no named colour or scalar
        /// properties, so these calls have no effect on any built visual.
        /// </summary>
        public void SetColorProperty(string propertyName, Color value) { }
        public void SetScalarProperty(string propertyName, double value) { }
        /// <summary>
        /// The scene itself. Most fields hold composition objects created lazily by same-named
        /// getter methods: each getter returns its field if it is set, otherwise creates,
        /// configures and stores the object. Objects reached through several getter paths, such as
        /// PathGeometry_21 through three sprites, are therefore created once and shared. Getters
        /// without a backing field (the uncached path geometries, ShapeVisual_0 and one brush)
        /// create a new object per call, and each of them has exactly one caller.
        /// </summary>
        sealed class EmptyNotificationsAnimation_AnimatedVisual : IAnimatedVisual2
        {
            /// <summary>
            /// Must stay equal to the outer c_durationTicks. Every key-frame animation below uses
            /// it as its Duration, so key-frame positions are fractions of 4.9166666 s.
            /// </summary>
            const long c_durationTicks = 49166666;
            /// <summary>
            /// Compositor passed to the constructor; every composition object in this class is
            /// created from it.
            /// </summary>
            readonly Compositor _c;
            /// <summary>
            /// One expression animation reused by BindProperty for every controller binding instead
            /// of one per binding. It is created in the constructor, before anything can call
            /// BindProperty.
            /// </summary>
            readonly ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Five controllers, created lazily by the AnimationController_N getters during
            /// CreateAnimations. Controller 0 follows the root's Progress one-to-one. Controllers 1
            /// to 4 follow a scaled or shifted copy of it, which lets one key-frame animation run
            /// over a compressed or offset stretch of the overall timeline.
            /// </summary>
            AnimationController _animationController_0;
            AnimationController _animationController_1;
            AnimationController _animationController_2;
            AnimationController _animationController_3;
            AnimationController _animationController_4;
            /// <summary>
            /// Two brushes whose Color is animated from opaque to fully transparent. They are
            /// created without a colour argument; the colour comes from the animations started in
            /// CreateAnimations, which begin at alpha 255.
            /// </summary>
            CompositionColorBrush _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0;
            CompositionColorBrush _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1;
            /// <summary>
            /// Static fill and stroke brushes. Each is created once and shared by every sprite that
            /// asks for that colour, for example the dim grey by five fills and one stroke.
            /// </summary>
            CompositionColorBrush _colorBrush_AlmostDimGray_FF586067;
            CompositionColorBrush _colorBrush_AlmostLightGray_FFCDD1D4;
            CompositionColorBrush _colorBrush_AlmostSilver_FFAEB5BB;
            CompositionColorBrush _colorBrush_White;
            /// <summary>
            /// Nine container shapes. Containers 0, 1 and 2 group sprites that move or rotate
            /// together. Containers 3, 5 and 7 are outer wrappers whose Scale is switched between 0
            /// and 1 to show or hide the inner containers 4, 6 and 8. Those inner containers carry
            /// the rotation, scale and offset animations of three copies of one shared shape.
            /// </summary>
            CompositionContainerShape _containerShape_0;
            CompositionContainerShape _containerShape_1;
            CompositionContainerShape _containerShape_2;
            CompositionContainerShape _containerShape_3;
            CompositionContainerShape _containerShape_4;
            CompositionContainerShape _containerShape_5;
            CompositionContainerShape _containerShape_6;
            CompositionContainerShape _containerShape_7;
            CompositionContainerShape _containerShape_8;
            /// <summary>
            /// Cached paths that serve as both the first and the last key frame of the three path
            /// animations, so each morph starts and ends on the same path object.
            /// </summary>
            CompositionPath _path_0;
            CompositionPath _path_1;
            CompositionPath _path_2;
            /// <summary>
            /// Path geometries that must stay reachable after construction. Geometries 09, 13 and
            /// 16 receive their Path only from the path animations in CreateAnimations, and 21 is
            /// shared by three sprites.
            /// </summary>
            CompositionPathGeometry _pathGeometry_09;
            CompositionPathGeometry _pathGeometry_13;
            CompositionPathGeometry _pathGeometry_16;
            CompositionPathGeometry _pathGeometry_21;
            /// <summary>
            /// Root container that holds the single shape visual. It also stores the "Progress"
            /// scalar that every controller expression reads, which makes it the one control point
            /// for the animation's position.
            /// </summary>
            ContainerVisual _root;
            /// <summary>
            /// Cached easing functions, each created on first request and then shared by every key
            /// frame that uses it.
            /// </summary>
            CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            /// <summary>
            /// Two step easings. HoldThenStep keeps the previous key frame's value across a segment
            /// and jumps at the segment's end. StepThenHold jumps at the segment's start and then
            /// holds.
            /// </summary>
            StepEasingFunction _holdThenStepEasingFunction;
            StepEasingFunction _stepThenHoldEasingFunction;
            
            /// <summary>
            /// Drives a property of target from an expression over one referenced object. Every
            /// caller binds a controller's "Progress" to an expression over the root under the
            /// parameter name "_".
            /// </summary>
            void BindProperty(CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName, CompositionObject referencedObject)
            {
                // Clearing first matters because the shared expression animation would otherwise
                // still carry the reference set by an earlier binding.
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// The key-frame factory helpers all create an animation with the full 4.9166666 s
            /// duration and insert its first key frame; the caller adds the rest. Key-frame
            /// positions are progress fractions in 0..1 of that duration.
            /// </summary>
            ColorKeyFrameAnimation CreateColorKeyFrameAnimation(float initialProgress, Color initialValue, CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateColorKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                // Colours are interpolated in RGB space. The only colour animations here keep the
                // channels at 75, 75, 75 and change alpha alone, so a linear fade from 255 to 0
                // passes alpha of about 128 at its midpoint.
                result.InterpolationColorSpace = CompositionColorSpace.Rgb;
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Path animations morph between CompositionPath values. Each pair of paths used here
            /// has the same sequence of segments, which a point-by-point morph depends on.
            /// </summary>
            PathKeyFrameAnimation CreatePathKeyFrameAnimation(float initialProgress, CompositionPath initialValue, CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreatePathKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(float initialProgress, float initialValue, CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateScalarKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation(float initialProgress, Vector2 initialValue, CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateVector2KeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Sprite with geometry and transform only. Every caller of this overload strokes the
            /// result and sets its stroke properties itself, leaving it without a fill.
            /// </summary>
            CompositionSpriteShape CreateSpriteShape(CompositionGeometry geometry, Matrix3x2 transformMatrix)
            {
                var result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                return result;
            }

            /// <summary>
            /// Filled sprite: the geometry is placed by transformMatrix and painted with fillBrush.
            /// Sprites built this way have no stroke.
            /// </summary>
            CompositionSpriteShape CreateSpriteShape(CompositionGeometry geometry, Matrix3x2 transformMatrix, CompositionBrush fillBrush)
            {
                var result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                result.FillBrush = fillBrush;
                return result;
            }

            /// <summary>
            /// Attaches every animation to its target property. Each target is read straight from
            /// its field, so the constructor's Root() must have run first; otherwise the field
            /// would be null and the call would throw. The controller getters create each
            /// controller on first use and bind it to _root, so the first target to ask for a
            /// controller triggers its creation.
            /// </summary>
            public void CreateAnimations()
            {
                // Both animated brushes run on controller 0, so their fades follow the root's
                // Progress directly. Brush 0 fades between progress 25/118 and 39/118, and brush 1
                // between 79/118 and 95/118.
                _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0.StartAnimation("Color", ColorAnimation_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0(), AnimationController_0());
                _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1.StartAnimation("Color", ColorAnimation_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1(), AnimationController_0());
                // Containers 0, 1 and 2 and the three morphing path geometries share key frames at
                // 47/118 and 95/118 on controller 0. Their vertical offset, the −12° tilt and the
                // path morphs therefore peak and settle together.
                _containerShape_0.StartAnimation("Offset", OffsetVector2Animation_0(), AnimationController_0());
                _containerShape_1.StartAnimation("Offset", OffsetVector2Animation_1(), AnimationController_0());
                _containerShape_2.StartAnimation("RotationAngleInDegrees", RotationAngleInDegreesScalarAnimation_0_to_0_0(), AnimationController_0());
                // Visibility of the first copy is driven through its outer wrapper, container 3,
                // because container 4's own Scale is already taken by the growth animation below.
                _containerShape_3.StartAnimation("Scale", ShapeVisibilityAnimation_0(), AnimationController_0());
                // The first copy mixes controllers: rotation uses controller 1 while scale and
                // offset use controller 2, so for the same root progress the properties sit at
                // different points of their own key frames. At root progress 0, controller 2
                // already reads 0.3218391, which puts scale and offset 0.3218391 / 0.545977 ≈ 59%
                // of the way, before easing, into their growth.
                _containerShape_4.StartAnimation("RotationAngleInDegrees", RotationAngleInDegreesScalarAnimation_0_to_0_1(), AnimationController_1());
                _containerShape_4.StartAnimation("Scale", ScaleVector2Animation_0(), AnimationController_2());
                _containerShape_4.StartAnimation("Offset", OffsetVector2Animation_2(), AnimationController_2());
                _containerShape_5.StartAnimation("Scale", ShapeVisibilityAnimation_1(), AnimationController_0());
                // The second copy runs rotation, scale and offset all on controller 0, so its
                // key-frame positions read directly as root progress.
                _containerShape_6.StartAnimation("RotationAngleInDegrees", RotationAngleInDegreesScalarAnimation_0_to_0_2(), AnimationController_0());
                _containerShape_6.StartAnimation("Scale", ScaleVector2Animation_1(), AnimationController_0());
                _containerShape_6.StartAnimation("Offset", OffsetVector2Animation_3(), AnimationController_0());
                _containerShape_7.StartAnimation("Scale", ShapeVisibilityAnimation_2(), AnimationController_0());
                // The third copy uses controller 3 for rotation and controller 4 for scale and
                // offset. Their hold key frames, 0.45864663 and 0.39102563, both fall at root
                // progress 61/118 ≈ 0.5169, the same point at which ShapeVisibilityAnimation_2
                // makes container 7 visible.
                _containerShape_8.StartAnimation("RotationAngleInDegrees", RotationAngleInDegreesScalarAnimation_0_to_m23(), AnimationController_3());
                _containerShape_8.StartAnimation("Scale", ScaleVector2Animation_2(), AnimationController_4());
                _containerShape_8.StartAnimation("Offset", OffsetVector2Animation_4(), AnimationController_4());
                // These three geometries are created with no path of their own. The animation
                // supplies a path from progress 0, so without these calls their sprites would have
                // nothing to draw.
                _pathGeometry_09.StartAnimation("Path", PathKeyFrameAnimation_0(), AnimationController_0());
                _pathGeometry_13.StartAnimation("Path", PathKeyFrameAnimation_1(), AnimationController_0());
                _pathGeometry_16.StartAnimation("Path", PathKeyFrameAnimation_2(), AnimationController_0());
            }

            /// <summary>
            /// Stops the same twenty target and property pairs that CreateAnimations starts. The
            /// controllers and cached objects stay in their fields, so a later CreateAnimations
            /// call finds everything it needs again.
            /// </summary>
            public void DestroyAnimations()
            {
                _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0.StopAnimation("Color");
                _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1.StopAnimation("Color");
                _containerShape_0.StopAnimation("Offset");
                _containerShape_1.StopAnimation("Offset");
                _containerShape_2.StopAnimation("RotationAngleInDegrees");
                _containerShape_3.StopAnimation("Scale");
                _containerShape_4.StopAnimation("RotationAngleInDegrees");
                _containerShape_4.StopAnimation("Scale");
                _containerShape_4.StopAnimation("Offset");
                _containerShape_5.StopAnimation("Scale");
                _containerShape_6.StopAnimation("RotationAngleInDegrees");
                _containerShape_6.StopAnimation("Scale");
                _containerShape_6.StopAnimation("Offset");
                _containerShape_7.StopAnimation("Scale");
                _containerShape_8.StopAnimation("RotationAngleInDegrees");
                _containerShape_8.StopAnimation("Scale");
                _containerShape_8.StopAnimation("Offset");
                _pathGeometry_09.StopAnimation("Path");
                _pathGeometry_13.StopAnimation("Path");
                _pathGeometry_16.StopAnimation("Path");
            }

            /// <summary>
            /// Each controller getter follows one pattern: return the cached controller, or create
            /// it, pause it and bind its Progress by expression to the root's Progress. Controller
            /// 0 copies the root value unchanged, so a key frame at progress p is reached when the
            /// root reads p.
            /// </summary>
            AnimationController AnimationController_0()
            {
                if (!(_animationController_0 is null))
                {
                    return _animationController_0;
                }

                var result = _animationController_0 = _c.CreateAnimationController();
                // Pausing stops elapsed time from advancing the controller, leaving the expression
                // binding below as the only thing that moves it.
                result.Pause();
                // The binding needs _root to exist. The constructor creates it before
                // CreateAnimations can request any controller.
                BindProperty(_animationController_0, "Progress", "_.Progress", "_", _root);
                return result;
            }

            AnimationController AnimationController_1()
            {
                if (!(_animationController_1 is null))
                {
                    return _animationController_1;
                }

                var result = _animationController_1 = _c.CreateAnimationController();
                result.Pause();
                // Maps root progress r to r × 0.9365079 + 0.06349207, which runs from about 0.0635
                // at r = 0 to 1.0 at r = 1. The rotation key frames at 0.1904762 and 0.3809524 are
                // reached at r = (0.1904762 − 0.0635) / 0.9365 ≈ 0.1356 (16/118) and r ≈ 0.3390
                // (40/118).
                BindProperty(_animationController_1, "Progress", "_.Progress*0.9365079+0.06349207", "_", _root);
                return result;
            }

            AnimationController AnimationController_2()
            {
                if (!(_animationController_2 is null))
                {
                    return _animationController_2;
                }

                var result = _animationController_2 = _c.CreateAnimationController();
                result.Pause();
                // Maps r to r × 0.6781609 + 0.3218391, which runs from 0.3218 at r = 0 to 1.0 at r
                // = 1. The scale and offset key frame at 0.545977 is reached at r = (0.545977 −
                // 0.3218391) / 0.6781609 ≈ 0.3305, which is 39/118, the progress at which brush 0
                // finishes fading to transparent.
                BindProperty(_animationController_2, "Progress", "_.Progress*0.6781609+0.3218391", "_", _root);
                return result;
            }

            AnimationController AnimationController_3()
            {
                if (!(_animationController_3 is null))
                {
                    return _animationController_3;
                }

                var result = _animationController_3 = _c.CreateAnimationController();
                result.Pause();
                // There is no offset term, so r maps to r × 0.8872181 and reaches only 0.8872 when
                // r = 1. The key frames at 0.63909775 and 0.81954885 fall at r ≈ 0.7203 and r ≈
                // 0.9237, and the key frame at 1 lies beyond r = 1. At r = 1 the rotation is
                // (0.8872 − 0.8195) / 0.1805 ≈ 37.5% of the way, before easing, from 0° toward
                // −23°.
                BindProperty(_animationController_3, "Progress", "_.Progress*0.8872181", "_", _root);
                return result;
            }

            AnimationController AnimationController_4()
            {
                if (!(_animationController_4 is null))
                {
                    return _animationController_4;
                }

                var result = _animationController_4 = _c.CreateAnimationController();
                result.Pause();
                // Maps r to r × 0.7564102, which tops out at 0.7564 when r = 1. The final scale
                // and offset key frames at 1 are therefore not reached: at r = 1 the segment from
                // 0.39102563 to 1 is (0.7564 − 0.3910) / 0.6090 ≈ 60% complete before easing.
                BindProperty(_animationController_4, "Progress", "_.Progress*0.7564102", "_", _root);
                return result;
            }

            /// <summary>
            /// Each geometry builder creates a Win2D path, adds one figure in local coordinates and
            /// wraps it in a CanvasGeometry; the sprites scale and place it with their
            /// TransformMatrix. Closed figures that get filled set the winding fill rule. This one
            /// is a closed outline filled by SpriteShape_00.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_00()
            {
                // The builder lives only for this call, and CreatePath runs inside the using
                // block, before the builder is disposed.
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(102.005f, 86.995f));
                    builder.AddCubicBezier(new Vector2(100.485f, 89.265f), new Vector2(80.566f, 99.915f), new Vector2(19.775f, 101.854f));
                    builder.AddCubicBezier(new Vector2(13.615f, 102.055f), new Vector2(7.035f, 102.165f), new Vector2(0.005f, 102.165f));
                    builder.AddCubicBezier(new Vector2(-7.025f, 102.165f), new Vector2(-13.604f, 102.055f), new Vector2(-19.775f, 101.854f));
                    builder.AddCubicBezier(new Vector2(-80.565f, 99.915f), new Vector2(-100.485f, 89.265f), new Vector2(-101.995f, 86.995f));
                    builder.AddCubicBezier(new Vector2(-103.664f, 84.495f), new Vector2(-102.995f, 62.665f), new Vector2(-101.995f, 59.665f));
                    builder.AddCubicBezier(new Vector2(-100.995f, 56.665f), new Vector2(-96.495f, 51.665f), new Vector2(-96.495f, 51.665f));
                    builder.AddCubicBezier(new Vector2(-96.495f, 51.665f), new Vector2(-88.495f, -2.085f), new Vector2(-76.664f, -39.165f));
                    builder.AddCubicBezier(new Vector2(-58.144f, -97.205f), new Vector2(-21.495f, -102.165f), new Vector2(0.005f, -102.165f));
                    builder.AddCubicBezier(new Vector2(21.505f, -102.165f), new Vector2(58.145f, -97.205f), new Vector2(76.664f, -39.165f));
                    builder.AddCubicBezier(new Vector2(88.504f, -2.085f), new Vector2(96.505f, 51.665f), new Vector2(96.505f, 51.665f));
                    builder.AddCubicBezier(new Vector2(96.505f, 51.665f), new Vector2(101.005f, 56.665f), new Vector2(102.005f, 59.665f));
                    builder.AddCubicBezier(new Vector2(103.005f, 62.665f), new Vector2(103.665f, 84.495f), new Vector2(102.005f, 86.995f));
                    // Closing joins the last curve's end back to the start point (102.005,
                    // 86.995), which it already equals, so the figure is sealed for filling.
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Closed, wide, flat outline filled dim grey by SpriteShape_01. It spans x from
            /// −93.165 to 93.165.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_01()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(93.165f, -0.86f));
                    builder.AddCubicBezier(new Vector2(93.165f, 4.1f), new Vector2(77.375f, 7.67f), new Vector2(53.105f, 9.93f));
                    builder.AddCubicBezier(new Vector2(30.895f, 12f), new Vector2(8.175f, 12.53f), new Vector2(0.005f, 12.53f));
                    builder.AddCubicBezier(new Vector2(-8.175f, 12.53f), new Vector2(-30.895f, 12f), new Vector2(-53.105f, 9.93f));
                    builder.AddCubicBezier(new Vector2(-77.375f, 7.67f), new Vector2(-93.165f, 4.1f), new Vector2(-93.165f, -0.86f));
                    builder.AddCubicBezier(new Vector2(-93.165f, -7.78f), new Vector2(-44.905f, -12.21f), new Vector2(-4.375f, -12.52f));
                    builder.AddCubicBezier(new Vector2(-2.905f, -12.52f), new Vector2(-1.445f, -12.53f), new Vector2(0.005f, -12.53f));
                    builder.AddCubicBezier(new Vector2(1.455f, -12.53f), new Vector2(2.905f, -12.52f), new Vector2(4.375f, -12.52f));
                    builder.AddCubicBezier(new Vector2(44.895f, -12.21f), new Vector2(93.165f, -7.78f), new Vector2(93.165f, -0.86f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open figure with no fill rule. It is only ever stroked, by SpriteShape_02, so just
            /// the line matters and not an enclosed region; the same holds for every open figure
            /// below.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_02()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(92.819f, 5.881f));
                    builder.AddCubicBezier(new Vector2(92.819f, 5.881f), new Vector2(67.667f, -5.881f), new Vector2(0f, -5.881f));
                    builder.AddCubicBezier(new Vector2(-67.667f, -5.881f), new Vector2(-92.819f, 5.881f), new Vector2(-92.819f, 5.881f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Closed shapes 03, 04 and 05 share the x range ±4.375, and their sprites place them
            /// on the same vertical line (x 398.3499) as sprites 01, 02 and 06.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_03()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(4.375f, -8.24f));
                    builder.AddLine(new Vector2(4.375f, 8.25f));
                    builder.AddLine(new Vector2(-4.375f, 8.25f));
                    builder.AddLine(new Vector2(-4.375f, -8.24f));
                    builder.AddCubicBezier(new Vector2(-2.905f, -8.24f), new Vector2(-1.445f, -8.25f), new Vector2(0.005f, -8.25f));
                    builder.AddCubicBezier(new Vector2(1.455f, -8.25f), new Vector2(2.905f, -8.24f), new Vector2(4.375f, -8.24f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Like Geometry_03, but the bottom edge is two curves dipping to y 1.328 instead of a
            /// straight line.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_04()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(4.375f, -2.495f));
                    builder.AddLine(new Vector2(4.375f, 2.505f));
                    builder.AddCubicBezier(new Vector2(4.375f, 2.505f), new Vector2(3.825f, 1.328f), new Vector2(0.075f, 1.328f));
                    builder.AddCubicBezier(new Vector2(-3.675f, 1.328f), new Vector2(-4.375f, 2.505f), new Vector2(-4.375f, 2.505f));
                    builder.AddLine(new Vector2(-4.375f, -2.495f));
                    builder.AddCubicBezier(new Vector2(-2.905f, -2.495f), new Vector2(-1.445f, -2.505f), new Vector2(0.005f, -2.505f));
                    builder.AddCubicBezier(new Vector2(1.455f, -2.505f), new Vector2(2.905f, -2.495f), new Vector2(4.375f, -2.495f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_05()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(4.375f, -3.655f));
                    builder.AddLine(new Vector2(4.375f, 4.145f));
                    builder.AddLine(new Vector2(-4.375f, 4.145f));
                    builder.AddLine(new Vector2(-4.375f, -3.655f));
                    builder.AddCubicBezier(new Vector2(-2.965f, -3.975f), new Vector2(-1.505f, -4.145f), new Vector2(0.005f, -4.145f));
                    builder.AddCubicBezier(new Vector2(1.505f, -4.145f), new Vector2(2.966f, -3.975f), new Vector2(4.375f, -3.655f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Four cubic curves approximate a circle of radius 18.375. The control offset 10.148
            /// is 18.375 × 0.5523, the usual factor for a quarter-circle Bézier.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_06()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(18.375f, 0f));
                    builder.AddCubicBezier(new Vector2(18.375f, 10.148f), new Vector2(10.148f, 18.375f), new Vector2(0f, 18.375f));
                    builder.AddCubicBezier(new Vector2(-10.148f, 18.375f), new Vector2(-18.375f, 10.148f), new Vector2(-18.375f, 0f));
                    builder.AddCubicBezier(new Vector2(-18.375f, -10.148f), new Vector2(-10.148f, -18.375f), new Vector2(0f, -18.375f));
                    builder.AddCubicBezier(new Vector2(10.148f, -18.375f), new Vector2(18.375f, -10.148f), new Vector2(18.375f, 0f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Short open curve stroked 7 units thick by SpriteShape_07.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_07()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-4.306f, -23.886f));
                    builder.AddCubicBezier(new Vector2(-4.306f, -23.886f), new Vector2(1.996f, 1.861f), new Vector2(4.306f, 23.886f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// A much shorter open curve, also stroked 7 units thick, by SpriteShape_08.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_08()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-0.174f, -1.453f));
                    builder.AddCubicBezier(new Vector2(-0.174f, -1.453f), new Vector2(0.141f, 1.047f), new Vector2(0.174f, 1.453f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Start and end key frame of the first path morph, through Path_0. It has the same 26
            /// cubic curves in the same order as Geometry_10, so the morph pairs the points one to
            /// one; adding or removing a segment in one without the other would break that pairing.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_09()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(78.905f, 26.786f));
                    builder.AddCubicBezier(new Vector2(78.905f, 26.786f), new Vector2(80.606f, 28.565f), new Vector2(80.417f, 31.214f));
                    builder.AddCubicBezier(new Vector2(80.292f, 32.964f), new Vector2(79.583f, 33.631f), new Vector2(78.333f, 34.339f));
                    builder.AddCubicBezier(new Vector2(78.666f, 35.589f), new Vector2(79.229f, 37.318f), new Vector2(78.167f, 39.401f));
                    builder.AddCubicBezier(new Vector2(76.437f, 42.242f), new Vector2(71.144f, 42.37f), new Vector2(68.974f, 41.04f));
                    builder.AddCubicBezier(new Vector2(66.974f, 39.801f), new Vector2(52.504f, 29.711f), new Vector2(44.834f, 26.051f));
                    builder.AddCubicBezier(new Vector2(37.164f, 22.381f), new Vector2(24.424f, 18.381f), new Vector2(24.424f, 18.381f));
                    builder.AddCubicBezier(new Vector2(24.424f, 18.381f), new Vector2(24.303f, 21.1f), new Vector2(22.004f, 22.711f));
                    builder.AddCubicBezier(new Vector2(18.343f, 25.281f), new Vector2(10.334f, 21.051f), new Vector2(4.664f, 21.051f));
                    builder.AddCubicBezier(new Vector2(-0.996f, 21.051f), new Vector2(-12.667f, 25.051f), new Vector2(-26.997f, 31.711f));
                    builder.AddCubicBezier(new Vector2(-50.337f, 42.051f), new Vector2(-64.997f, 37.711f), new Vector2(-71.667f, 34.051f));
                    builder.AddCubicBezier(new Vector2(-78.337f, 30.381f), new Vector2(-81.167f, 23.631f), new Vector2(-82.917f, 17.131f));
                    builder.AddCubicBezier(new Vector2(-87.917f, -8.369f), new Vector2(-70.417f, -33.37f), new Vector2(-47.167f, -37.87f));
                    builder.AddCubicBezier(new Vector2(-23.917f, -42.37f), new Vector2(9.084f, -25.62f), new Vector2(9.084f, -25.62f));
                    builder.AddCubicBezier(new Vector2(9.084f, -25.62f), new Vector2(19.714f, -25.869f), new Vector2(24.853f, -25.139f));
                    builder.AddCubicBezier(new Vector2(28.074f, -24.679f), new Vector2(31.664f, -23.75f), new Vector2(32.334f, -23.37f));
                    builder.AddCubicBezier(new Vector2(32.414f, -25.04f), new Vector2(32.834f, -41.62f), new Vector2(35.334f, -41.62f));
                    builder.AddCubicBezier(new Vector2(37.834f, -41.62f), new Vector2(50.834f, -27.87f), new Vector2(50.834f, -27.87f));
                    builder.AddCubicBezier(new Vector2(50.834f, -27.87f), new Vector2(57.584f, -28.37f), new Vector2(59.834f, -28.12f));
                    builder.AddCubicBezier(new Vector2(62.084f, -27.87f), new Vector2(65.932f, -27.671f), new Vector2(65.932f, -27.671f));
                    builder.AddCubicBezier(new Vector2(66.062f, -27.76f), new Vector2(66.233f, -28.19f), new Vector2(66.432f, -28.859f));
                    builder.AddCubicBezier(new Vector2(67.403f, -31.989f), new Vector2(70.063f, -40.08f), new Vector2(72.333f, -39.87f));
                    builder.AddCubicBezier(new Vector2(74.873f, -39.64f), new Vector2(81.076f, -28.187f), new Vector2(81.206f, -20.717f));
                    builder.AddCubicBezier(new Vector2(81.216f, -20.087f), new Vector2(81.195f, -19.478f), new Vector2(81.134f, -18.918f));
                    builder.AddCubicBezier(new Vector2(87.916f, -11.454f), new Vector2(86.61f, 1.264f), new Vector2(85.583f, 4.631f));
                    builder.AddCubicBezier(new Vector2(84.241f, 9.027f), new Vector2(86.654f, 12.88f), new Vector2(86.654f, 16.14f));
                    builder.AddCubicBezier(new Vector2(86.654f, 21.942f), new Vector2(78.905f, 26.786f), new Vector2(78.905f, 26.786f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Middle key frame of the first path morph. It matches Geometry_09 up to (−47.167,
            /// −37.87); from there the points differ, most of them shifted upward, before the
            /// figure rejoins at the same end point (78.905, 26.786). It is not cached:
            /// PathKeyFrameAnimation_0 wraps it in a new CompositionPath.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_10()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(78.905f, 26.786f));
                    builder.AddCubicBezier(new Vector2(78.905f, 26.786f), new Vector2(80.606f, 28.565f), new Vector2(80.417f, 31.214f));
                    builder.AddCubicBezier(new Vector2(80.292f, 32.964f), new Vector2(79.583f, 33.631f), new Vector2(78.333f, 34.339f));
                    builder.AddCubicBezier(new Vector2(78.666f, 35.589f), new Vector2(79.229f, 37.318f), new Vector2(78.167f, 39.401f));
                    builder.AddCubicBezier(new Vector2(76.437f, 42.242f), new Vector2(71.144f, 42.37f), new Vector2(68.974f, 41.04f));
                    builder.AddCubicBezier(new Vector2(66.974f, 39.801f), new Vector2(52.504f, 29.711f), new Vector2(44.834f, 26.051f));
                    builder.AddCubicBezier(new Vector2(37.164f, 22.381f), new Vector2(24.424f, 18.381f), new Vector2(24.424f, 18.381f));
                    builder.AddCubicBezier(new Vector2(24.424f, 18.381f), new Vector2(24.303f, 21.1f), new Vector2(22.004f, 22.711f));
                    builder.AddCubicBezier(new Vector2(18.343f, 25.281f), new Vector2(10.334f, 21.051f), new Vector2(4.664f, 21.051f));
                    builder.AddCubicBezier(new Vector2(-0.996f, 21.051f), new Vector2(-12.667f, 25.051f), new Vector2(-26.997f, 31.711f));
                    builder.AddCubicBezier(new Vector2(-50.337f, 42.051f), new Vector2(-64.997f, 37.711f), new Vector2(-71.667f, 34.051f));
                    builder.AddCubicBezier(new Vector2(-78.337f, 30.381f), new Vector2(-81.167f, 23.631f), new Vector2(-82.917f, 17.131f));
                    builder.AddCubicBezier(new Vector2(-87.917f, -8.369f), new Vector2(-70.417f, -33.37f), new Vector2(-47.167f, -37.87f));
                    builder.AddCubicBezier(new Vector2(-23.917f, -42.37f), new Vector2(7.643f, -31.175f), new Vector2(7.643f, -31.175f));
                    builder.AddCubicBezier(new Vector2(7.643f, -31.175f), new Vector2(18.273f, -31.425f), new Vector2(23.412f, -30.695f));
                    builder.AddCubicBezier(new Vector2(26.633f, -30.235f), new Vector2(30.223f, -29.305f), new Vector2(30.893f, -28.925f));
                    builder.AddCubicBezier(new Vector2(30.973f, -30.595f), new Vector2(32.628f, -44.294f), new Vector2(35.128f, -44.294f));
                    builder.AddCubicBezier(new Vector2(37.628f, -44.294f), new Vector2(50.628f, -30.544f), new Vector2(50.628f, -30.544f));
                    builder.AddCubicBezier(new Vector2(50.628f, -30.544f), new Vector2(57.378f, -31.044f), new Vector2(59.628f, -30.794f));
                    builder.AddCubicBezier(new Vector2(61.878f, -30.544f), new Vector2(65.726f, -30.345f), new Vector2(65.726f, -30.345f));
                    builder.AddCubicBezier(new Vector2(65.856f, -30.434f), new Vector2(66.027f, -30.865f), new Vector2(66.226f, -31.534f));
                    builder.AddCubicBezier(new Vector2(67.197f, -34.664f), new Vector2(69.858f, -42.754f), new Vector2(72.128f, -42.544f));
                    builder.AddCubicBezier(new Vector2(74.668f, -42.314f), new Vector2(80.87f, -30.862f), new Vector2(81f, -23.392f));
                    builder.AddCubicBezier(new Vector2(81.01f, -22.762f), new Vector2(81.195f, -19.477f), new Vector2(81.134f, -18.917f));
                    builder.AddCubicBezier(new Vector2(87.916f, -11.453f), new Vector2(86.405f, -1.411f), new Vector2(85.378f, 1.956f));
                    builder.AddCubicBezier(new Vector2(84.036f, 6.352f), new Vector2(86.448f, 10.206f), new Vector2(86.448f, 13.466f));
                    builder.AddCubicBezier(new Vector2(86.448f, 19.268f), new Vector2(78.905f, 26.786f), new Vector2(78.905f, 26.786f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Small closed blob filled white by SpriteShape_10 inside container 0.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_11()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(-2.464f, -0.909f));
                    builder.AddCubicBezier(new Vector2(-1.991f, -1.504f), new Vector2(2.937f, -1.236f), new Vector2(2.937f, -0.499f));
                    builder.AddCubicBezier(new Vector2(2.937f, 0.237f), new Vector2(0.493f, 1.503f), new Vector2(0.202f, 1.495f));
                    builder.AddCubicBezier(new Vector2(-0.09f, 1.487f), new Vector2(-2.937f, -0.314f), new Vector2(-2.464f, -0.909f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open stroke inside container 0, drawn white by SpriteShape_11.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_12()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-4.157f, 1.531f));
                    builder.AddCubicBezier(new Vector2(-4.157f, 1.531f), new Vector2(-3.738f, 0.804f), new Vector2(-2.509f, 0.22f));
                    builder.AddCubicBezier(new Vector2(-1.06f, -0.467f), new Vector2(3.407f, -0.197f), new Vector2(4.157f, -1.531f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open stroke inside container 0, drawn white by SpriteShape_12.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_13()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-8.042f, -3.709f));
                    builder.AddCubicBezier(new Vector2(-8.042f, -3.709f), new Vector2(-6.709f, -2.208f), new Vector2(-2.209f, -1.568f));
                    builder.AddCubicBezier(new Vector2(1.679f, -1.016f), new Vector2(6.958f, 0.709f), new Vector2(8.041f, 3.709f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Start and end shape of the second morph, through Path_1. Like its partner
            /// Geometry_15, it is a closed figure of three curves starting at (−3.459, −5.517).
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_14()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(-3.459f, -5.517f));
                    builder.AddCubicBezier(new Vector2(-3.459f, -5.517f), new Vector2(3.208f, 0.483f), new Vector2(4.375f, 3.566f));
                    builder.AddCubicBezier(new Vector2(1.812f, 4.019f), new Vector2(-1.794f, 4.772f), new Vector2(-3.677f, 5.517f));
                    builder.AddCubicBezier(new Vector2(-4.375f, 0f), new Vector2(-3.459f, -5.517f), new Vector2(-3.459f, -5.517f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Middle key frame of the second morph. It keeps Geometry_14's start point and segment
            /// count, and only the inner points move.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_15()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(-3.459f, -5.517f));
                    builder.AddCubicBezier(new Vector2(-3.459f, -5.517f), new Vector2(3.722f, -0.854f), new Vector2(4.889f, 2.229f));
                    builder.AddCubicBezier(new Vector2(2.326f, 2.682f), new Vector2(-3.646f, 3.435f), new Vector2(-5.529f, 4.18f));
                    builder.AddCubicBezier(new Vector2(-6.227f, -1.337f), new Vector2(-3.459f, -5.517f), new Vector2(-3.459f, -5.517f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open white stroke inside container 2, which tilts with the container's rotation.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_16()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-5.861f, -0.417f));
                    builder.AddCubicBezier(new Vector2(-5.861f, -0.417f), new Vector2(1.861f, 0.417f), new Vector2(5.861f, -0.024f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_17()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-5.25f, -1.647f));
                    builder.AddCubicBezier(new Vector2(-5.25f, -1.647f), new Vector2(-1.25f, 1.647f), new Vector2(5.25f, 1.647f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Start and end shape of the third morph, through Path_2. It is one open curve,
            /// matching Geometry_19, and is stroked by SpriteShape_16.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_18()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(0.075f, -2.136f));
                    builder.AddCubicBezier(new Vector2(0.075f, -2.136f), new Vector2(-0.074f, 0f), new Vector2(-0.074f, 2.136f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Middle key frame of the third morph. Both ends move from Geometry_18's positions:
            /// the start goes from (0.075, −2.136) to (−0.543, −6.868), and the end from (−0.074,
            /// 2.136) to (−1.103, 0.387).
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_19()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-0.543f, -6.868f));
                    builder.AddCubicBezier(new Vector2(-0.543f, -6.868f), new Vector2(-1.103f, -1.749f), new Vector2(-1.103f, 0.387f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open stroke made of four curves, drawn white by SpriteShape_17.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_20()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(29.067f, 17.669f));
                    builder.AddCubicBezier(new Vector2(29.234f, 12.502f), new Vector2(18.982f, 6.731f), new Vector2(10.232f, 5.648f));
                    builder.AddCubicBezier(new Vector2(2.437f, 4.683f), new Vector2(-10.936f, 6.316f), new Vector2(-10.936f, 6.316f));
                    builder.AddCubicBezier(new Vector2(-10.936f, 6.316f), new Vector2(-10.871f, -2.518f), new Vector2(-15.769f, -8.852f));
                    builder.AddCubicBezier(new Vector2(-22.59f, -17.67f), new Vector2(-29.234f, -16.523f), new Vector2(-29.234f, -16.523f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Open stroke of two curves running from (−28.406, −16.684) to (28.406, 16.684), drawn
            /// white by SpriteShape_18.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_21()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-28.406f, -16.684f));
                    builder.AddCubicBezier(new Vector2(-28.406f, -16.684f), new Vector2(-8.87f, -10.831f), new Vector2(4.344f, -2.934f));
                    builder.AddCubicBezier(new Vector2(16.282f, 4.201f), new Vector2(28.406f, 16.684f), new Vector2(28.406f, 16.684f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Short open stroke drawn white by SpriteShape_19.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_22()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new Vector2(-3.133f, 0.437f));
                    builder.AddCubicBezier(new Vector2(-3.133f, 0.437f), new Vector2(-1.199f, 0.637f), new Vector2(0.499f, 0.216f));
                    builder.AddCubicBezier(new Vector2(2.263f, -0.222f), new Vector2(3.133f, -0.637f), new Vector2(3.133f, -0.637f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Closed crescent-like outline filled dim grey by SpriteShape_20; it is the last
            /// static sprite before the three animated copies.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_23()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(-28f, -24.676f));
                    builder.AddCubicBezier(new Vector2(-28f, -24.676f), new Vector2(-24.687f, -33.426f), new Vector2(-28.625f, -34.864f));
                    builder.AddCubicBezier(new Vector2(-32.562f, -36.301f), new Vector2(-36.75f, -28.176f), new Vector2(-36.75f, -28.176f));
                    builder.AddCubicBezier(new Vector2(-36.75f, -28.176f), new Vector2(-69.125f, 26.556f), new Vector2(-3.971f, 35.91f));
                    builder.AddCubicBezier(new Vector2(24.205f, 39.955f), new Vector2(41.307f, 30.085f), new Vector2(50.916f, 20.483f));
                    builder.AddCubicBezier(new Vector2(63.416f, 7.993f), new Vector2(51.66f, 1.461f), new Vector2(44.387f, 3.718f));
                    builder.AddCubicBezier(new Vector2(37.137f, 5.968f), new Vector2(27.583f, 19.355f), new Vector2(-3.854f, 14.749f));
                    builder.AddCubicBezier(new Vector2(-27.859f, 11.232f), new Vector2(-30.68f, -2.835f), new Vector2(-31.25f, -9.676f));
                    builder.AddCubicBezier(new Vector2(-31.75f, -15.676f), new Vector2(-28f, -24.676f), new Vector2(-28f, -24.676f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// The shape that appears three times in the scene. PathGeometry_21 wraps it once and
            /// caches the result, and SpriteShape_21, 22 and 23 all draw that one geometry with
            /// different brushes inside containers 4, 6 and 8. Straight segments alternate with
            /// short rounded curves, and the winding rule governs the fill.
            /// </summary>
            Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_24()
            {
                using (var builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                    builder.BeginFigure(new Vector2(-5.236f, 2.854f));
                    builder.AddLine(new Vector2(3.073f, -4.518f));
                    builder.AddLine(new Vector2(-2.98f, -5.426f));
                    builder.AddCubicBezier(new Vector2(-3.404f, -5.49f), new Vector2(-3.71f, -5.63f), new Vector2(-3.897f, -5.85f));
                    builder.AddCubicBezier(new Vector2(-4.084f, -6.069f), new Vector2(-4.154f, -6.332f), new Vector2(-4.108f, -6.637f));
                    builder.AddCubicBezier(new Vector2(-4.061f, -6.956f), new Vector2(-3.915f, -7.196f), new Vector2(-3.67f, -7.361f));
                    builder.AddCubicBezier(new Vector2(-3.425f, -7.525f), new Vector2(-3.09f, -7.576f), new Vector2(-2.667f, -7.512f));
                    builder.AddLine(new Vector2(5.135f, -6.342f));
                    builder.AddCubicBezier(new Vector2(6.146f, -6.19f), new Vector2(6.58f, -5.644f), new Vector2(6.439f, -4.702f));
                    builder.AddCubicBezier(new Vector2(6.371f, -4.252f), new Vector2(6.234f, -3.906f), new Vector2(6.025f, -3.663f));
                    builder.AddCubicBezier(new Vector2(5.817f, -3.42f), new Vector2(5.411f, -3.038f), new Vector2(4.81f, -2.516f));
                    builder.AddLine(new Vector2(-2.953f, 4.335f));
                    builder.AddLine(new Vector2(4.307f, 5.424f));
                    builder.AddCubicBezier(new Vector2(4.738f, 5.489f), new Vector2(5.045f, 5.626f), new Vector2(5.231f, 5.835f));
                    builder.AddCubicBezier(new Vector2(5.416f, 6.045f), new Vector2(5.485f, 6.31f), new Vector2(5.437f, 6.628f));
                    builder.AddCubicBezier(new Vector2(5.388f, 6.959f), new Vector2(5.243f, 7.204f), new Vector2(5.001f, 7.365f));
                    builder.AddCubicBezier(new Vector2(4.76f, 7.527f), new Vector2(4.424f, 7.576f), new Vector2(3.994f, 7.512f));
                    builder.AddLine(new Vector2(-4.912f, 6.174f));
                    builder.AddCubicBezier(new Vector2(-5.517f, 6.083f), new Vector2(-5.952f, 5.88f), new Vector2(-6.216f, 5.563f));
                    builder.AddCubicBezier(new Vector2(-6.481f, 5.246f), new Vector2(-6.58f, 4.859f), new Vector2(-6.511f, 4.404f));
                    builder.AddCubicBezier(new Vector2(-6.488f, 4.248f), new Vector2(-6.442f, 4.108f), new Vector2(-6.372f, 3.984f));
                    builder.AddCubicBezier(new Vector2(-6.302f, 3.861f), new Vector2(-6.217f, 3.748f), new Vector2(-6.116f, 3.645f));
                    builder.AddCubicBezier(new Vector2(-6.014f, 3.542f), new Vector2(-5.875f, 3.414f), new Vector2(-5.699f, 3.258f));
                    builder.AddCubicBezier(new Vector2(-5.522f, 3.103f), new Vector2(-5.368f, 2.968f), new Vector2(-5.236f, 2.854f));
                    builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                    return Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Colour timeline for brush 0 on controller 0. The brush is opaque from progress 0 and
            /// held at alpha 255 up to 25/118 ≈ 0.2119, then fades linearly to alpha 0 by 39/118 ≈
            /// 0.3305 and stays transparent after that. At r = 32/118, halfway through the fade,
            /// alpha is about 255 × 7/14 ≈ 128.
            /// </summary>
            ColorKeyFrameAnimation ColorAnimation_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0()
            {
                var result = CreateColorKeyFrameAnimation(0.0f, ColorHelper.FromArgb(255, 75, 75, 75), StepThenHoldEasingFunction());
                // HoldThenStep on this frame keeps the segment from 0 to 25/118 at the same opaque
                // value, so the fade cannot begin early.
                result.InsertKeyFrame(0.21186441f, ColorHelper.FromArgb(255, 75, 75, 75), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.33050847f, ColorHelper.FromArgb(0, 75, 75, 75), CubicBezierEasingFunction_1());
                return result;
            }

            /// <summary>
            /// Same pattern as brush 0, shifted later: opaque until 79/118 ≈ 0.6695 and transparent
            /// by 95/118 ≈ 0.8051. The fade ends at the same progress at which container 6 finishes
            /// scaling up.
            /// </summary>
            ColorKeyFrameAnimation ColorAnimation_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1()
            {
                var result = CreateColorKeyFrameAnimation(0.0f, ColorHelper.FromArgb(255, 75, 75, 75), StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.6694915f, ColorHelper.FromArgb(255, 75, 75, 75), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.80508476f, ColorHelper.FromArgb(0, 75, 75, 75), CubicBezierEasingFunction_1());
                return result;
            }

            /// <summary>
            /// Animated brushes are created without a colour and must be cached, because
            /// CreateAnimations reaches them through their fields to start the colour animation.
            /// </summary>
            CompositionColorBrush AnimatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0()
            {
                if (!(_animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0 is null))
                {
                    return _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0;
                }

                return _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0 = _c.CreateColorBrush();
            }

            CompositionColorBrush AnimatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1()
            {
                if (!(_animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1 is null))
                {
                    return _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1;
                }

                return _animatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1 = _c.CreateColorBrush();
            }

            /// <summary>
            /// Not cached: each call makes a new opaque brush. Only SpriteShape_23 calls it, which
            /// gives the third copy of the shared shape a colour that never fades, unlike the first
            /// two copies.
            /// </summary>
            CompositionColorBrush ColorBrush_AlmostDarkSlateGray_FF4B4B4B()
            {
                return _c.CreateColorBrush(ColorHelper.FromArgb(255, 75, 75, 75));
            }

            /// <summary>
            /// Cached static brush: every sprite asking for this colour shares one brush object, so
            /// changing its Color would recolour all of them at once.
            /// </summary>
            CompositionColorBrush ColorBrush_AlmostDimGray_FF586067()
            {
                if (!(_colorBrush_AlmostDimGray_FF586067 is null))
                {
                    return _colorBrush_AlmostDimGray_FF586067;
                }

                return _colorBrush_AlmostDimGray_FF586067 = _c.CreateColorBrush(ColorHelper.FromArgb(255, 88, 96, 103));
            }

            CompositionColorBrush ColorBrush_AlmostLightGray_FFCDD1D4()
            {
                if (!(_colorBrush_AlmostLightGray_FFCDD1D4 is null))
                {
                    return _colorBrush_AlmostLightGray_FFCDD1D4;
                }

                return _colorBrush_AlmostLightGray_FFCDD1D4 = _c.CreateColorBrush(ColorHelper.FromArgb(255, 205, 209, 212));
            }

            CompositionColorBrush ColorBrush_AlmostSilver_FFAEB5BB()
            {
                if (!(_colorBrush_AlmostSilver_FFAEB5BB is null))
                {
                    return _colorBrush_AlmostSilver_FFAEB5BB;
                }

                return _colorBrush_AlmostSilver_FFAEB5BB = _c.CreateColorBrush(ColorHelper.FromArgb(255, 174, 181, 187));
            }

            CompositionColorBrush ColorBrush_White()
            {
                if (!(_colorBrush_White is null))
                {
                    return _colorBrush_White;
                }

                return _colorBrush_White = _c.CreateColorBrush(ColorHelper.FromArgb(255, 255, 255, 255));
            }

            /// <summary>
            /// Containers 0, 1 and 2 each scale their children by 2.43 and translate them by
            /// (276.5, 332.5). Their children use unit-scale matrices, so the container supplies
            /// the same 2.43 factor that the loose sprites build into their own matrices.
            /// Containers 0 and 1 get an Offset only from their offset animations, which start at
            /// (−62.03, −53.304).
            /// </summary>
            CompositionContainerShape ContainerShape_0()
            {
                if (!(_containerShape_0 is null))
                {
                    return _containerShape_0;
                }

                var result = _containerShape_0 = _c.CreateContainerShape();
                result.TransformMatrix = new Matrix3x2(2.43f, 0f, 0f, 2.43f, 276.5f, 332.5f);
                var shapes = result.Shapes;
                shapes.Add(SpriteShape_10());
                shapes.Add(SpriteShape_11());
                shapes.Add(SpriteShape_12());
                return result;
            }

            CompositionContainerShape ContainerShape_1()
            {
                if (!(_containerShape_1 is null))
                {
                    return _containerShape_1;
                }

                var result = _containerShape_1 = _c.CreateContainerShape();
                result.TransformMatrix = new Matrix3x2(2.43f, 0f, 0f, 2.43f, 276.5f, 332.5f);
                var shapes = result.Shapes;
                shapes.Add(SpriteShape_13());
                return result;
            }

            /// <summary>
            /// Container 2 gets a fixed Offset equal, to float precision, to the start value of the
            /// offset animations on containers 0 and 1, because its own Offset is not animated.
            /// Only its RotationAngleInDegrees is animated, pivoting on CenterPoint.
            /// </summary>
            CompositionContainerShape ContainerShape_2()
            {
                if (!(_containerShape_2 is null))
                {
                    return _containerShape_2;
                }

                var result = _containerShape_2 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(189.091f, 62.066f);
                result.Offset = new Vector2(-62.031006f, -53.304f);
                result.TransformMatrix = new Matrix3x2(2.43f, 0f, 0f, 2.43f, 276.5f, 332.5f);
                var shapes = result.Shapes;
                shapes.Add(SpriteShape_14());
                shapes.Add(SpriteShape_15());
                return result;
            }

            /// <summary>
            /// Outer wrapper whose Scale is driven by ShapeVisibilityAnimation_0: 1 until 40/118,
            /// then 0, which hides container 4 and the first copy of the shared shape. Putting
            /// visibility on a wrapper leaves container 4's own Scale free for its growth
            /// animation, because one property can run only one animation at a time.
            /// </summary>
            CompositionContainerShape ContainerShape_3()
            {
                if (!(_containerShape_3 is null))
                {
                    return _containerShape_3;
                }

                var result = _containerShape_3 = _c.CreateContainerShape();
                result.Shapes.Add(ContainerShape_4());
                return result;
            }

            /// <summary>
            /// Inner container for the first copy. Its CenterPoint (6.83, 7.826) equals the
            /// translation in SpriteShape_21's matrix, so rotation and scaling pivot on the
            /// sprite's local origin. The TransformMatrix only translates by (379.5, 464); the size
            /// comes from the Scale animation, which grows from 0 to 2.43.
            /// </summary>
            CompositionContainerShape ContainerShape_4()
            {
                if (!(_containerShape_4 is null))
                {
                    return _containerShape_4;
                }

                var result = _containerShape_4 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(6.83f, 7.826f);
                result.TransformMatrix = new Matrix3x2(1f, 0f, 0f, 1f, 379.5f, 464f);
                result.Shapes.Add(SpriteShape_21());
                return result;
            }

            /// <summary>
            /// Wrapper for the second copy, visible until 96/118 (ShapeVisibilityAnimation_1). That
            /// is one frame after the copy's brush has faded out at 95/118.
            /// </summary>
            CompositionContainerShape ContainerShape_5()
            {
                if (!(_containerShape_5 is null))
                {
                    return _containerShape_5;
                }

                var result = _containerShape_5 = _c.CreateContainerShape();
                result.Shapes.Add(ContainerShape_6());
                return result;
            }

            /// <summary>
            /// Same setup as container 4. Only the animations attached in CreateAnimations differ:
            /// here rotation, scale and offset all run on controller 0.
            /// </summary>
            CompositionContainerShape ContainerShape_6()
            {
                if (!(_containerShape_6 is null))
                {
                    return _containerShape_6;
                }

                var result = _containerShape_6 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(6.83f, 7.826f);
                result.TransformMatrix = new Matrix3x2(1f, 0f, 0f, 1f, 379.5f, 464f);
                result.Shapes.Add(SpriteShape_22());
                return result;
            }

            /// <summary>
            /// Starts with Scale 0, so the third copy stays hidden even before CreateAnimations
            /// runs. ShapeVisibilityAnimation_2 then switches the scale to 1 at 61/118.
            /// </summary>
            CompositionContainerShape ContainerShape_7()
            {
                if (!(_containerShape_7 is null))
                {
                    return _containerShape_7;
                }

                var result = _containerShape_7 = _c.CreateContainerShape();
                result.Scale = new Vector2(0f, 0f);
                result.Shapes.Add(ContainerShape_8());
                return result;
            }

            /// <summary>
            /// Same setup as containers 4 and 6. Its rotation runs on controller 3 and its scale
            /// and offset on controller 4, and its sprite uses the non-animated brush.
            /// </summary>
            CompositionContainerShape ContainerShape_8()
            {
                if (!(_containerShape_8 is null))
                {
                    return _containerShape_8;
                }

                var result = _containerShape_8 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(6.83f, 7.826f);
                result.TransformMatrix = new Matrix3x2(1f, 0f, 0f, 1f, 379.5f, 464f);
                result.Shapes.Add(SpriteShape_23());
                return result;
            }

            /// <summary>
            /// Cached so that PathKeyFrameAnimation_0 can use the identical path object as its
            /// first and last key frame. Path_1 and Path_2 follow the same pattern for the other
            /// two morphs.
            /// </summary>
            CompositionPath Path_0()
            {
                if (!(_path_0 is null))
                {
                    return _path_0;
                }

                return _path_0 = new CompositionPath(Geometry_09());
            }

            CompositionPath Path_1()
            {
                if (!(_path_1 is null))
                {
                    return _path_1;
                }

                return _path_1 = new CompositionPath(Geometry_14());
            }

            CompositionPath Path_2()
            {
                if (!(_path_2 is null))
                {
                    return _path_2;
                }

                return _path_2 = new CompositionPath(Geometry_18());
            }

            /// <summary>
            /// Uncached wrappers: each returns a new path geometry for a static CanvasGeometry, and
            /// each has exactly one sprite as its caller.
            /// </summary>
            CompositionPathGeometry PathGeometry_00()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_00()));
            }

            CompositionPathGeometry PathGeometry_01()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_01()));
            }

            CompositionPathGeometry PathGeometry_02()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_02()));
            }

            CompositionPathGeometry PathGeometry_03()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_03()));
            }

            CompositionPathGeometry PathGeometry_04()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_04()));
            }

            CompositionPathGeometry PathGeometry_05()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_05()));
            }

            CompositionPathGeometry PathGeometry_06()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_06()));
            }

            CompositionPathGeometry PathGeometry_07()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_07()));
            }

            CompositionPathGeometry PathGeometry_08()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_08()));
            }

            /// <summary>
            /// Created with no path; PathKeyFrameAnimation_0 supplies one once CreateAnimations
            /// runs. It is cached so that the sprite built during construction and the animation
            /// started later refer to the same geometry.
            /// </summary>
            CompositionPathGeometry PathGeometry_09()
            {
                if (!(_pathGeometry_09 is null))
                {
                    return _pathGeometry_09;
                }

                return _pathGeometry_09 = _c.CreatePathGeometry();
            }

            /// <summary>
            /// From here the numbers no longer line up: PathGeometry_10 wraps Geometry_11, and the
            /// gap widens after 13 and 16. Geometry_10, 15 and 19 exist only as morph key frames,
            /// not as path geometries.
            /// </summary>
            CompositionPathGeometry PathGeometry_10()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_11()));
            }

            CompositionPathGeometry PathGeometry_11()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_12()));
            }

            CompositionPathGeometry PathGeometry_12()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_13()));
            }

            /// <summary>
            /// Second path geometry with no path of its own; PathKeyFrameAnimation_1 supplies it.
            /// </summary>
            CompositionPathGeometry PathGeometry_13()
            {
                if (!(_pathGeometry_13 is null))
                {
                    return _pathGeometry_13;
                }

                return _pathGeometry_13 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_14()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_16()));
            }

            CompositionPathGeometry PathGeometry_15()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_17()));
            }

            /// <summary>
            /// Third path geometry with no path of its own; PathKeyFrameAnimation_2 supplies it.
            /// </summary>
            CompositionPathGeometry PathGeometry_16()
            {
                if (!(_pathGeometry_16 is null))
                {
                    return _pathGeometry_16;
                }

                return _pathGeometry_16 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_17()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_20()));
            }

            CompositionPathGeometry PathGeometry_18()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_21()));
            }

            CompositionPathGeometry PathGeometry_19()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_22()));
            }

            CompositionPathGeometry PathGeometry_20()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_23()));
            }

            /// <summary>
            /// Cached because SpriteShape_21, 22 and 23 all request it. The three sprites share
            /// this one geometry, so changing its path changes all three copies.
            /// </summary>
            CompositionPathGeometry PathGeometry_21()
            {
                if (!(_pathGeometry_21 is null))
                {
                    return _pathGeometry_21;
                }

                return _pathGeometry_21 = _c.CreatePathGeometry(new CompositionPath(Geometry_24()));
            }

            /// <summary>
            /// Sprites 00 to 09 scale their geometry by 2.43 and place it directly in the 797 × 908
            /// visual. Sprites 10 to 15 use unit scale because their containers apply the 2.43.
            /// </summary>
            CompositionSpriteShape SpriteShape_00()
            {
                var geometry = PathGeometry_00();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.35236f, 520.8979f), ColorBrush_AlmostSilver_FFAEB5BB());
            }

            CompositionSpriteShape SpriteShape_01()
            {
                var geometry = PathGeometry_01();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 731.5668f), ColorBrush_AlmostDimGray_FF586067());
            }

            /// <summary>
            /// Stroked, not filled. The thickness of 2 local units becomes about 4.86 after the
            /// 2.43 scale. With round caps and joins there is no miter corner, so the miter limit
            /// of 2 has nothing to act on.
            /// </summary>
            CompositionSpriteShape SpriteShape_02()
            {
                var geometry = PathGeometry_02();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 629.55054f));
                result.StrokeBrush = ColorBrush_AlmostDimGray_FF586067();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_03()
            {
                var geometry = PathGeometry_03();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 721.1664f), ColorBrush_AlmostSilver_FFAEB5BB());
            }

            CompositionSpriteShape SpriteShape_04()
            {
                var geometry = PathGeometry_04();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 707.20605f), ColorBrush_AlmostDimGray_FF586067());
            }

            CompositionSpriteShape SpriteShape_05()
            {
                var geometry = PathGeometry_05();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 730.2302f), ColorBrush_AlmostDimGray_FF586067());
            }

            CompositionSpriteShape SpriteShape_06()
            {
                var geometry = PathGeometry_06();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 398.3499f, 769.1589f), ColorBrush_AlmostSilver_FFAEB5BB());
            }

            /// <summary>
            /// Thickness 7 here, about 17 after scaling (7 × 2.43 = 17.01).
            /// </summary>
            CompositionSpriteShape SpriteShape_07()
            {
                var geometry = PathGeometry_07();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 546.48517f, 478.36804f));
                result.StrokeBrush = ColorBrush_AlmostLightGray_FFCDD1D4();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 7f;
                return result;
            }

            CompositionSpriteShape SpriteShape_08()
            {
                var geometry = PathGeometry_08();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 560.54517f, 570.39215f));
                result.StrokeBrush = ColorBrush_AlmostLightGray_FFCDD1D4();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 7f;
                return result;
            }

            /// <summary>
            /// The sprite whose geometry morphs: PathGeometry_09 has no path until
            /// PathKeyFrameAnimation_0 runs.
            /// </summary>
            CompositionSpriteShape SpriteShape_09()
            {
                var geometry = PathGeometry_09();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 390.43298f, 306.53787f), ColorBrush_AlmostDimGray_FF586067());
            }

            /// <summary>
            /// Placed inside container 0 at unit scale; the container's 2.43 scale and translation
            /// apply on top, and the container's offset animation moves it.
            /// </summary>
            CompositionSpriteShape SpriteShape_10()
            {
                var geometry = PathGeometry_10();
                return CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 180.408f, 56.754f), ColorBrush_White());
            }

            CompositionSpriteShape SpriteShape_11()
            {
                var geometry = PathGeometry_11();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 188.925f, 48.696f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_12()
            {
                var geometry = PathGeometry_12();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 164.792f, 45.791f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            /// <summary>
            /// Filled white sprite in container 1, whose geometry morphs through
            /// PathKeyFrameAnimation_1 while the container shifts upward.
            /// </summary>
            CompositionSpriteShape SpriteShape_13()
            {
                var geometry = PathGeometry_13();
                return CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 148.792f, 13.35f), ColorBrush_White());
            }

            /// <summary>
            /// Sprites 14 and 15 sit in container 2, so they tilt together with the container's
            /// rotation.
            /// </summary>
            CompositionSpriteShape SpriteShape_14()
            {
                var geometry = PathGeometry_14();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 194.952f, 59.676f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_15()
            {
                var geometry = PathGeometry_15();
                var result = CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 194.625f, 63.227f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            /// <summary>
            /// Stroked sprite whose open path morphs through PathKeyFrameAnimation_2. It is not in
            /// a container, so the 2.43 scale is in its own matrix.
            /// </summary>
            CompositionSpriteShape SpriteShape_16()
            {
                var geometry = PathGeometry_16();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 466.45312f, 255.34262f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_17()
            {
                var geometry = PathGeometry_17();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 380.35092f, 308.2729f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_18()
            {
                var geometry = PathGeometry_18();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 512.2635f, 348.6279f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_19()
            {
                var geometry = PathGeometry_19();
                var result = CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 574.99396f, 374.30573f));
                result.StrokeBrush = ColorBrush_White();
                result.StrokeDashCap = CompositionStrokeCap.Round;
                result.StrokeStartCap = CompositionStrokeCap.Round;
                result.StrokeEndCap = CompositionStrokeCap.Round;
                result.StrokeLineJoin = CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 2f;
                return result;
            }

            CompositionSpriteShape SpriteShape_20()
            {
                var geometry = PathGeometry_20();
                return CreateSpriteShape(geometry, new Matrix3x2(2.43f, 0f, 0f, 2.43f, 296.47296f, 443.97083f), ColorBrush_AlmostDimGray_FF586067());
            }

            /// <summary>
            /// The three sprites draw the same cached PathGeometry_21 at the same local placement
            /// (6.83, 7.826) and differ only in brush. This one fades between 25/118 and 39/118,
            /// SpriteShape_22's fades between 79/118 and 95/118, and SpriteShape_23's never fades.
            /// </summary>
            CompositionSpriteShape SpriteShape_21()
            {
                var geometry = PathGeometry_21();
                return CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 6.83f, 7.826f), AnimatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_0());
            }

            CompositionSpriteShape SpriteShape_22()
            {
                var geometry = PathGeometry_21();
                return CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 6.83f, 7.826f), AnimatedColorBrush_AlmostDarkSlateGray_FF4B4B4B_to_TransparentAlmostDarkSlateGray_004B4B4B_1());
            }

            CompositionSpriteShape SpriteShape_23()
            {
                var geometry = PathGeometry_21();
                return CreateSpriteShape(geometry, new Matrix3x2(1f, 0f, 0f, 1f, 6.83f, 7.826f), ColorBrush_AlmostDarkSlateGray_FF4B4B4B());
            }

            /// <summary>
            /// Built once, by the constructor.
            /// </summary>
            ContainerVisual Root()
            {
                if (!(_root is null))
                {
                    return _root;
                }

                var result = _root = _c.CreateContainerVisual();
                // The "Progress" scalar starts at 0 and is the value every controller expression
                // reads. Nothing reads it until CreateAnimations binds the controllers.
                result.Properties.InsertScalar("Progress", (float)0.0);
                result.Children.InsertAtTop(ShapeVisual_0());
                return result;
            }

            /// <summary>
            /// Ease in and out: the control points (0.333, 0) and (0.667, 1) give a slow start and
            /// end, with the steepest change around the segment's middle. It is used by every
            /// moving segment except the colour fades.
            /// </summary>
            CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                if (!(_cubicBezierEasingFunction_0 is null))
                {
                    return _cubicBezierEasingFunction_0;
                }

                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new Vector2(0.333f, 0f), new Vector2(0.667f, 1f));
            }

            /// <summary>
            /// Both control points lie on the diagonal, so x and y stay equal along the curve and
            /// the easing is linear. Only the colour fades use it.
            /// </summary>
            CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                if (!(_cubicBezierEasingFunction_1 is null))
                {
                    return _cubicBezierEasingFunction_1;
                }

                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new Vector2(0.167f, 0.167f), new Vector2(0.833f, 0.833f));
            }

            /// <summary>
            /// The first path morph runs on controller 0. It eases from Geometry_09 at progress 0
            /// to Geometry_10 at 47/118 ≈ 0.3983, then back to the same Path_0 object at 95/118 ≈
            /// 0.8051, and holds that shape up to progress 1. The other two path animations use the
            /// identical key-frame times.
            /// </summary>
            PathKeyFrameAnimation PathKeyFrameAnimation_0()
            {
                var result = CreatePathKeyFrameAnimation(0.0f, Path_0(), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, new CompositionPath(Geometry_10()), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, Path_0(), CubicBezierEasingFunction_0());
                return result;
            }

            PathKeyFrameAnimation PathKeyFrameAnimation_1()
            {
                var result = CreatePathKeyFrameAnimation(0.0f, Path_1(), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, new CompositionPath(Geometry_15()), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, Path_1(), CubicBezierEasingFunction_0());
                return result;
            }

            PathKeyFrameAnimation PathKeyFrameAnimation_2()
            {
                var result = CreatePathKeyFrameAnimation(0.0f, Path_2(), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, new CompositionPath(Geometry_19()), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, Path_2(), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Container 2 tilts from 0° to −12° by 47/118 and back to 0° by 95/118, in step with
            /// the offset and path animations on controller 0.
            /// </summary>
            ScalarKeyFrameAnimation RotationAngleInDegreesScalarAnimation_0_to_0_0()
            {
                var result = CreateScalarKeyFrameAnimation(0.0f, 0.0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, -12f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// First copy, on controller 1: it rotates from 0° to −23° by controller progress
            /// 0.1904762 and back to 0° by 0.3809524. In root terms that is r = 16/118 and r =
            /// 40/118, so the swing ends just as container 3 hides the copy.
            /// </summary>
            ScalarKeyFrameAnimation RotationAngleInDegreesScalarAnimation_0_to_0_1()
            {
                var result = CreateScalarKeyFrameAnimation(0.0f, 0.0f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.1904762f, -23f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.3809524f, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Second copy, on controller 0, swings twice: −23° at 24/118, 0° at 48/118, −23° at
            /// 72/118 and 0° at 96/118. The last of these coincides with container 5 hiding it.
            /// </summary>
            ScalarKeyFrameAnimation RotationAngleInDegreesScalarAnimation_0_to_0_2()
            {
                var result = CreateScalarKeyFrameAnimation(0.0f, 0.0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.20338982f, -23f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.40677965f, 0f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.6101695f, -23f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.8135593f, 0f, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Third copy, on controller 3. The StepThenHold first frame and the HoldThenStep
            /// second frame keep the angle at 0° up to controller progress 0.45864663 (root
            /// 61/118). The angle then swings to −23°, back to 0°, and toward −23° again; the last
            /// key frame lies beyond what r ≤ 1 reaches.
            /// </summary>
            ScalarKeyFrameAnimation RotationAngleInDegreesScalarAnimation_0_to_m23()
            {
                var result = CreateScalarKeyFrameAnimation(0.0f, 0.0f, StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.45864663f, 0f, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.63909775f, -23f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.81954885f, 0f, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(1f, -23f, CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Shapes draw in the order they are added, so the static parts go first and the three
            /// containers holding copies of the shared shape go last, on top. The size 797 × 908
            /// matches the Size property reported by the visual.
            /// </summary>
            ShapeVisual ShapeVisual_0()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new Vector2(797f, 908f);
                var shapes = result.Shapes;
                shapes.Add(SpriteShape_00());
                shapes.Add(SpriteShape_01());
                shapes.Add(SpriteShape_02());
                shapes.Add(SpriteShape_03());
                shapes.Add(SpriteShape_04());
                shapes.Add(SpriteShape_05());
                shapes.Add(SpriteShape_06());
                shapes.Add(SpriteShape_07());
                shapes.Add(SpriteShape_08());
                shapes.Add(SpriteShape_09());
                shapes.Add(ContainerShape_0());
                shapes.Add(ContainerShape_1());
                shapes.Add(ContainerShape_2());
                shapes.Add(SpriteShape_16());
                shapes.Add(SpriteShape_17());
                shapes.Add(SpriteShape_18());
                shapes.Add(SpriteShape_19());
                shapes.Add(SpriteShape_20());
                shapes.Add(ContainerShape_3());
                shapes.Add(ContainerShape_5());
                shapes.Add(ContainerShape_7());
                return result;
            }

            /// <summary>
            /// Shared by many key frames. With IsFinalStepSingleFrame set, the step to the new
            /// value happens only at the end of the segment, so the earlier value is held until
            /// then. The visibility toggles and the hold frames rely on this.
            /// </summary>
            StepEasingFunction HoldThenStepEasingFunction()
            {
                if (!(_holdThenStepEasingFunction is null))
                {
                    return _holdThenStepEasingFunction;
                }

                var result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// The opposite of HoldThenStep: with IsInitialStepSingleFrame set, the jump happens at
            /// the start of the segment. It is used on first key frames that are followed by a
            /// HoldThenStep frame of the same value, which pins the property at that value until
            /// the second frame.
            /// </summary>
            StepEasingFunction StepThenHoldEasingFunction()
            {
                if (!(_stepThenHoldEasingFunction is null))
                {
                    return _stepThenHoldEasingFunction;
                }

                var result = _stepThenHoldEasingFunction = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Container 0 moves up by 1.851 (y from −53.304 to −55.155) by 47/118 and back by
            /// 95/118; x never changes.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_0()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(-62.03f, -53.304f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, new Vector2(-62.03f, -55.155f), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, new Vector2(-62.03f, -53.304f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Container 1 moves further on the same key-frame times, by 3.909 (to −57.213). At the
            /// peak the two containers are 2.058 apart in y, against 0 at the start and end.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_1()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(-62.03f, -53.304f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3983051f, new Vector2(-62.03f, -57.213f), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.80508476f, new Vector2(-62.03f, -53.304f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Offset for the first copy, on controller 2. It moves from (227.385, −149.693) to
            /// (313.885, −262.193), a change of (+86.5, −112.5), completed at controller progress
            /// 0.545977, which is root 39/118, and then holds there until the copy is hidden.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_2()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(227.385f, -149.693f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.545977f, new Vector2(313.885f, -262.193f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Second copy: the same start and end offsets as the first, but on controller 0 over
            /// the longer span from 0 to 95/118.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_3()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(227.385f, -149.693f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.80508476f, new Vector2(313.885f, -262.193f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// Third copy, on controller 4: pinned at the start offset up to 0.39102563 (root
            /// 61/118), then moving toward the end offset. Only the key frame at 1 reaches that end
            /// offset, and at r = 1 the controller stops at 0.7564.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_4()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(227.385f, -149.693f), StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.39102563f, new Vector2(227.385f, -149.693f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(1f, new Vector2(313.885f, -262.193f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// The first copy grows from scale 0 to 2.43 by controller-2 progress 0.545977 (root
            /// 39/118). Because controller 2 starts at 0.3218, the copy is already partly grown at
            /// root progress 0.
            /// </summary>
            Vector2KeyFrameAnimation ScaleVector2Animation_0()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.545977f, new Vector2(2.43f, 2.43f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// The second copy grows from 0 to 2.43 over root progress 0 to 95/118, so at r = 0 its
            /// scale of 0 makes it invisible.
            /// </summary>
            Vector2KeyFrameAnimation ScaleVector2Animation_1()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.80508476f, new Vector2(2.43f, 2.43f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// The third copy stays at scale 0 until root 61/118 and then grows toward 2.43. At r =
            /// 1 it has completed about 60% of that segment before easing.
            /// </summary>
            Vector2KeyFrameAnimation ScaleVector2Animation_2()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(0f, 0f), StepThenHoldEasingFunction());
                result.InsertKeyFrame(0.39102563f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(1f, new Vector2(2.43f, 2.43f), CubicBezierEasingFunction_0());
                return result;
            }

            /// <summary>
            /// The visibility animations use Scale as an on/off switch, with HoldThenStep keeping
            /// the previous value until the key frame. Here 1 becomes 0 at 40/118 ≈ 0.3390 and
            /// stays 0.
            /// </summary>
            Vector2KeyFrameAnimation ShapeVisibilityAnimation_0()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(1f, 1f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.33898306f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                return result;
            }

            /// <summary>
            /// 1 becomes 0 at 96/118 ≈ 0.8136, and the value stays 0 to the end.
            /// </summary>
            Vector2KeyFrameAnimation ShapeVisibilityAnimation_1()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(1f, 1f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.8135593f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                return result;
            }

            /// <summary>
            /// 0 becomes 1 at 61/118 ≈ 0.5169 and stays 1. This is the same moment that controllers
            /// 3 and 4 release the third copy's hold frames.
            /// </summary>
            Vector2KeyFrameAnimation ShapeVisibilityAnimation_2()
            {
                var result = CreateVector2KeyFrameAnimation(0.0f, new Vector2(0f, 0f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.5169492f, new Vector2(1f, 1f), HoldThenStepEasingFunction());
                return result;
            }

            /// <summary>
            /// Order matters here: _c is set before Root(), so every getter reached from Root() can
            /// create objects. Root() builds the entire tree and, through the lazy getters, fills
            /// every field that CreateAnimations later reads. No animation is started here; that is
            /// left to CreateAnimations.
            /// </summary>
            internal EmptyNotificationsAnimation_AnimatedVisual(Compositor compositor)
            {
                _c = compositor;
                // Created here once; every later BindProperty call reuses this object.
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                Root();
            }

            /// <summary>
            /// Returns the root set in the constructor, so it is non-null once the object exists.
            /// Setting this visual's "Progress" property moves every animation in the scene.
            /// </summary>
            public Visual RootVisual
            {
                get
                {
                    return _root;
                }
            }

            /// <summary>
            /// The same 4.9166666 s as the source's Duration; both are built from equal tick
            /// constants.
            /// </summary>
            public TimeSpan Duration
            {
                get
                {
                    return TimeSpan.FromTicks(c_durationTicks);
                }
            }

            /// <summary>
            /// Reports the same 797 × 908 that the shape visual is sized to. Changing one without
            /// the other would make the reported bounds differ from the drawn content.
            /// </summary>
            public Vector2 Size
            {
                get
                {
                    return new Vector2(797f, 908f);
                }
            }

            void IDisposable.Dispose()
            {
                //  This animation doesn't reference anything that needs to be explicitly disposed
                //  because all references share the lifetime of the returned visual.
                _root?.Dispose();
            }
        }
    }
}
