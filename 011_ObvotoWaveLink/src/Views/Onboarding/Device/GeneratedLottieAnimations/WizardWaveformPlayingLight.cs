/*
 * Supplies a vector animation to Microsoft.UI.Xaml through IAnimatedVisualSource and
 * IAnimatedVisualSource2. A host asks for an IAnimatedVisual on a Compositor, and this class
 * returns a new nested visual object built from Composition shapes, paths and key frame animations
 * on a 0.553 second timeline. One themable color, Color_151515, lives in a CompositionPropertySet
 * that the source creates once and passes as the same instance to every visual it makes. Because
 * of that, color changes made through the property or SetColorProperty reach visuals that already
 * exist. Inside the visual, outlines come from Win2D CanvasGeometry path builders, all key frame
 * animations share one fixed duration, and a paused AnimationController takes its progress from
 * the root visual through a reusable expression animation. The outlines are a circle of diameter 2
 * and capsules 2 units wide and 6 to 16 units tall.
 */
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Numerics;
using Windows.UI;
using Microsoft.Graphics.Canvas.Geometry;
namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations {
    internal sealed partial class WizardWaveformPlayingLight : Microsoft.UI.Xaml.Controls.IAnimatedVisualSource, Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2 {
        /// <summary>
        /// Duration in 100-nanosecond ticks: 5,530,000 ticks is 0.553 seconds, which matches
        /// FrameCount / Framerate = 33.18 / 60 = 0.553 s. Changing either side without the other
        /// puts Duration and FrameToProgress out of step.
        /// </summary>
        internal const long c_durationTicks = (long)5530000;
        /// <summary>
        /// Default for the one themable color: opaque (alpha 255) with red, green and blue all 21.
        /// It is static readonly rather than const because Color is a struct, and it seeds the
        /// instance field below, so each source starts from this value.
        /// </summary>
        internal static readonly Windows.UI.Color c_themeColor_151515 = Windows.UI.Color.FromArgb((byte)255, (byte)21, (byte)21, (byte)21);
        /// <summary>
        /// Current value of the themable color for this source. It is the only copy before any
        /// visual exists, and EnsureThemeProperties copies it into the property set on first use.
        /// </summary>
        private Windows.UI.Color _themeColor_151515 = WizardWaveformPlayingLight.c_themeColor_151515;
        /// <summary>
        /// Created lazily by EnsureThemeProperties and then shared with every visual this source
        /// creates; while it is null, color changes are only stored in the field.
        /// </summary>
        private Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
        /// <summary>
        /// Reading returns the stored color. Writing also pushes the color into the shared property
        /// set when one exists, so visuals already created pick up the new color. Writes made
        /// before the first TryCreateAnimatedVisual are not lost, because EnsureThemeProperties
        /// reads this property when it fills the set.
        /// </summary>
        public Windows.UI.Color Color_151515 {
            get {
                return this._themeColor_151515;
            }
            set {
                this._themeColor_151515 = value;
                if (this._themeProperties != null) {
                    // The key must match the name used by EnsureThemeProperties and
                    // SetColorProperty exactly, since the property set finds values by this
                    // string.
                    this._themeProperties.InsertVector4("Color_151515", ColorAsVector4(this._themeColor_151515));
                }
            }
        }
        /// <summary>
        /// Packs a color as (R, G, B, A) floats on the 0 to 255 byte scale, not 0 to 1. For
        /// example, the default color becomes (21, 21, 21, 255); alpha moves from first place in
        /// ARGB to last place here.
        /// </summary>
        private static System.Numerics.Vector4 ColorAsVector4(Windows.UI.Color color) {
            return new System.Numerics.Vector4(((float)(color.R)), ((float)(color.G)), ((float)(color.B)), ((float)(color.A)));
        }
        /// <summary>
        /// Creates the property set on the first call only and seeds it with the current color.
        /// Every later call returns the same set and ignores the compositor it is given, so the set
        /// stays tied to the compositor of the first call.
        /// </summary>
        private Microsoft.UI.Composition.CompositionPropertySet EnsureThemeProperties(Microsoft.UI.Composition.Compositor compositor) {
            if ((this._themeProperties == null)) {
                this._themeProperties = compositor.CreatePropertySet();
                this._themeProperties.InsertVector4("Color_151515", ColorAsVector4(this.Color_151515));
            }
            return this._themeProperties;
        }
        /// <summary>
        /// Overload for hosts that do not want diagnostics; it discards the out value of the
        /// two-argument overload.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(Microsoft.UI.Composition.Compositor compositor) {
            object diagnostics = null;
            return this.TryCreateAnimatedVisual(compositor, out diagnostics);
        }
        /// <summary>
        /// Diagnostics is always null here. Each call builds a new visual, but all of them share
        /// the one property set.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(Microsoft.UI.Composition.Compositor compositor, out object diagnostics) {
            diagnostics = null;
            // Must run before the constructor below, which reads the _themeProperties field
            // directly; the return value of EnsureThemeProperties is not used.
            this.EnsureThemeProperties(compositor);
            // The visual keeps a reference to the shared set rather than a copy of the color,
            // which is why later color changes still reach it.
            WizardWaveformPlayingLight.WizardWaveformPlayingLight_AnimatedVisual result = new WizardWaveformPlayingLight.WizardWaveformPlayingLight_AnimatedVisual(compositor, this._themeProperties);
            result.CreateAnimations();
            return result;
        }
        /// <summary>
        /// Length in frames at the 60 frames per second of Framerate; 33.18 frames at that rate
        /// gives the 0.553 second Duration.
        /// </summary>
        public double FrameCount {
            get {
                return 33.18D;
            }
        }
        public double Framerate {
            get {
                return 60D;
            }
        }
        /// <summary>
        /// Derived from c_durationTicks rather than from FrameCount and Framerate, so the two must
        /// be kept consistent by hand.
        /// </summary>
        public System.TimeSpan Duration {
            get {
                return System.TimeSpan.FromTicks(WizardWaveformPlayingLight.c_durationTicks);
            }
        }
        /// <summary>
        /// Maps a frame number to progress on a 0-to-1 scale by dividing by 33.18. For example,
        /// frame 16.59 gives 0.5 and frame 33.18 gives 1. The input is not clamped, so frame 40
        /// gives about 1.206 and negative frames give negative progress.
        /// </summary>
        public double FrameToProgress(double frameNumber) {
            return (frameNumber / 33.18D);
        }
        /// <summary>
        /// Returns a new, empty dictionary with ordinal key comparison on each read. There are no
        /// named markers, so a lookup by any name finds nothing.
        /// </summary>
        public System.Collections.Generic.IReadOnlyDictionary<string, double> Markers {
            get {
                return new System.Collections.Generic.Dictionary<string, double>(0, StringComparer.Ordinal);
            }
        }
        /// <summary>
        /// Only the exact, case-sensitive name "Color_151515" is recognized; any other name returns
        /// early and changes nothing, with no error. For the recognized name, it updates the field
        /// directly and, if the property set exists, the set as well. This has the same effect as
        /// the Color_151515 setter.
        /// </summary>
        public void SetColorProperty(string propertyName, Windows.UI.Color value) {
            if ((propertyName == "Color_151515")) {
                this._themeColor_151515 = value;
            } else {
                return;
            }
            if ((this._themeProperties != null)) {
                this._themeProperties.InsertVector4(propertyName, ColorAsVector4(value));
            }
        }
        public void SetScalarProperty(string propertyName, double value) {
        }
        private sealed partial class WizardWaveformPlayingLight_AnimatedVisual : Microsoft.UI.Xaml.Controls.IAnimatedVisual, System.IDisposable, Microsoft.UI.Xaml.Controls.IAnimatedVisual2 {
            /// <summary>
            /// Same tick count as the outer c_durationTicks. Each key frame animation made by the
            /// two Create...KeyFrameAnimation helpers gets this duration, so all of them share one
            /// 0.553 second timeline, and their key frame progress values are fractions of it.
            /// </summary>
            private const long c_durationTicks = (long)5530000;
            /// <summary>
            /// Compositor given at construction; every Composition object this visual creates comes
            /// from it.
            /// </summary>
            private readonly Microsoft.UI.Composition.Compositor _c;
            /// <summary>
            /// One expression animation that BindProperty reuses for every property binding,
            /// instead of creating a new one each time.
            /// </summary>
            private readonly Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// The same property set instance the outer source holds, so color values inserted by
            /// Color_151515 or SetColorProperty reach this visual.
            /// </summary>
            private readonly Microsoft.UI.Composition.CompositionPropertySet _themeProperties;
            /// <summary>
            /// Null until AnimationController_0 first runs, then cached there.
            /// </summary>
            private Microsoft.UI.Composition.AnimationController _animationController_0;
            private Microsoft.UI.Composition.CompositionColorBrush _themeColor_Color_151515;
            /// <summary>
            /// The container shapes are numbered 00 to 68, 69 fields in all.
            /// </summary>
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_00;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_01;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_02;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_03;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_04;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_05;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_06;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_07;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_08;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_09;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_10;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_11;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_12;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_13;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_14;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_15;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_16;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_17;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_18;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_19;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_20;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_21;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_22;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_23;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_24;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_25;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_26;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_27;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_28;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_29;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_30;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_31;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_32;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_33;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_34;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_35;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_36;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_37;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_38;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_39;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_40;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_41;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_42;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_43;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_44;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_45;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_46;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_47;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_48;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_49;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_50;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_51;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_52;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_53;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_54;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_55;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_56;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_57;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_58;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_59;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_60;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_61;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_62;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_63;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_64;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_65;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_66;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_67;
            private Microsoft.UI.Composition.CompositionContainerShape _containerShape_68;
            /// <summary>
            /// Seven CompositionPath fields, numbered 0 to 6.
            /// </summary>
            private Microsoft.UI.Composition.CompositionPath _path_0;
            private Microsoft.UI.Composition.CompositionPath _path_1;
            private Microsoft.UI.Composition.CompositionPath _path_2;
            private Microsoft.UI.Composition.CompositionPath _path_3;
            private Microsoft.UI.Composition.CompositionPath _path_4;
            private Microsoft.UI.Composition.CompositionPath _path_5;
            private Microsoft.UI.Composition.CompositionPath _path_6;
            /// <summary>
            /// Eleven path geometry fields, numbered 00 to 10.
            /// </summary>
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_00;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_01;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_02;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_03;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_04;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_05;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_06;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_07;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_08;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_09;
            private Microsoft.UI.Composition.CompositionPathGeometry _pathGeometry_10;
            /// <summary>
            /// Top of this visual's tree. AnimationController_0 reads Progress from it, so it must
            /// be assigned before that method first runs.
            /// </summary>
            private Microsoft.UI.Composition.ContainerVisual _root;
            private Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            private Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;
            /// <summary>
            /// Seven Vector2 key frame animation fields, numbered 0 to 6.
            /// </summary>
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_0;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_1;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_2;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_3;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_4;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_5;
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation _anchorVector2Animation_6;
            /// <summary>
            /// Starts an expression animation on the named property of target. Because one
            /// animation object is reused, the steps run in a fixed order: clear the parameters
            /// left from the previous binding, set the new expression, bind the single reference
            /// parameter, then start. Without the clear, a reference from an earlier call could
            /// stay attached. Each binding can carry only one reference parameter.
            /// </summary>
            private void BindProperty(Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName, Microsoft.UI.Composition.CompositionObject referencedObject) {
                this._reusableExpressionAnimation.ClearAllParameters();
                this._reusableExpressionAnimation.Expression = expression;
                this._reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);
                target.StartAnimation(animatedPropertyName, this._reusableExpressionAnimation);
            }
            /// <summary>
            /// Creates a path key frame animation over the shared duration with its first key frame
            /// already inserted. Progress is a fraction of 0.553 seconds, so initialProgress 0.5
            /// lands at about 0.2765 seconds. Only that one key frame is added here; any others
            /// must be inserted into the returned animation.
            /// </summary>
            private Microsoft.UI.Composition.PathKeyFrameAnimation CreatePathKeyFrameAnimation(float initialProgress, Microsoft.UI.Composition.CompositionPath initialValue, Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction) {
                Microsoft.UI.Composition.PathKeyFrameAnimation result = this._c.CreatePathKeyFrameAnimation();
                result.Duration = System.TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }
            /// <summary>
            /// Same pattern as CreatePathKeyFrameAnimation, but for Vector2 values: a new animation
            /// with the shared 0.553 second duration and one key frame at initialProgress with the
            /// given easing.
            /// </summary>
            private Microsoft.UI.Composition.Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation(float initialProgress, System.Numerics.Vector2 initialValue, Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction) {
                Microsoft.UI.Composition.Vector2KeyFrameAnimation result = this._c.CreateVector2KeyFrameAnimation();
                result.Duration = System.TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }
            /// <summary>
            /// Wraps a geometry in a sprite shape with a fixed transform and a fill brush. No
            /// stroke is set here, so the shape shows only its filled area.
            /// </summary>
            private Microsoft.UI.Composition.CompositionSpriteShape CreateSpriteShape(Microsoft.UI.Composition.CompositionGeometry geometry, System.Numerics.Matrix3x2 transformMatrix, Microsoft.UI.Composition.CompositionBrush fillBrush) {
                Microsoft.UI.Composition.CompositionSpriteShape result = this._c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                result.FillBrush = fillBrush;
                return result;
            }
            /// <summary>
            /// Lazily creates one animation controller for this visual. It is paused, so it does
            /// not advance on its own clock. Instead, an expression binds its Progress to
            /// "_.Progress", with "_" standing for _root. Changing the Progress value on the root
            /// therefore moves every animation that uses this controller. Later calls return the
            /// cached instance.
            /// </summary>
            private Microsoft.UI.Composition.AnimationController AnimationController_0() {
                if ((this._animationController_0 != null)) {
                    return this._animationController_0;
                }
                // Assigns the field before binding; the BindProperty call below passes the field
                // rather than the local.
                Microsoft.UI.Composition.AnimationController result = this._animationController_0 = this._c.CreateAnimationController();
                result.Pause();
                // The reference name "_" in the expression and the parameter name must match.
                // Renaming one without the other breaks the binding.
                BindProperty(this._animationController_0, "Progress", "_.Progress", "_", this._root);
                return result;
            }
            /// <summary>
            /// Builds a closed circle of diameter 2 centered at (1, 1) from four cubic Bézier
            /// quarter arcs. Each arc's control points sit 0.55 from its ends along the tangent,
            /// the usual way to approximate a quarter circle with a cubic. The figure starts at (2,
            /// 1) and runs through (1, 2), (0, 1) and (1, 0) back to the start. Every call makes a
            /// new CanvasGeometry.
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_0() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    // The builder is created with no resource creator and is disposed when the
                    // using block ends, after CreatePath has built the result from it.
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        // Winding fill rule; for a single closed figure that does not cross
                        // itself, like this one, it fills the same area as the alternate rule.
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        // First quarter arc, from (2, 1) to (1, 2); the control points (2, 1.55)
                        // and (1.55, 2) lie 0.55 along the tangents at each end.
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1.55F), new System.Numerics.Vector2(1.55F, 2F), new System.Numerics.Vector2(1F, 2F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 2F), new System.Numerics.Vector2(0F, 1.55F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        // Closing the figure joins the last arc, which already ends at the start
                        // point, to the beginning with no gap.
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Traces the same circle as Geometry_0, but in eight segments: each quarter arc is
            /// preceded by a zero-length cubic whose points all equal the current point. This
            /// matches the segment count and order of the capsule outlines in Geometry_2 through
            /// Geometry_6. In those outlines, segments 1 and 5 are the straight sides, and segments
            /// 3 and 7 are zero-length, just as here. Segment n of this outline therefore lines up
            /// with segment n of each capsule.
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_1() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        // Zero-length segment: the start, both control points and the end are all
                        // (2, 1), so it draws nothing but keeps the eight-segment layout.
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1.55F), new System.Numerics.Vector2(1.55F, 2F), new System.Numerics.Vector2(1F, 2F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 2F), new System.Numerics.Vector2(1F, 2F), new System.Numerics.Vector2(1F, 2F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 2F), new System.Numerics.Vector2(0F, 1.55F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Builds a capsule 2 units wide and 6 tall. Its straight sides run along x = 2 and x =
            /// 0 from y = 1 to y = 5, joined by half-circle ends of radius 1 centered at (1, 1) and
            /// (1, 5). Each straight side is a cubic whose control points equal its endpoints,
            /// which draws a straight line.
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_2() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        // Straight side from (2, 1) to (2, 5): the first control point equals the
                        // start, and the second equals the end.
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 5F), new System.Numerics.Vector2(2F, 5F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 5.55F), new System.Numerics.Vector2(1.55F, 6F), new System.Numerics.Vector2(1F, 6F));
                        // Zero-length segment at (1, 6), the midpoint of the far end, matching the
                        // layout of Geometry_1.
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 6F), new System.Numerics.Vector2(1F, 6F), new System.Numerics.Vector2(1F, 6F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 6F), new System.Numerics.Vector2(0F, 5.55F), new System.Numerics.Vector2(0F, 5F));
                        // Straight side back up from (0, 5) to (0, 1), built the same way as the
                        // right side.
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 5F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Same eight-segment capsule as Geometry_2, only taller: 8 units, with straight sides
            /// from y = 1 to y = 7. In general, a height H puts the far-end arc center at (1, H -
            /// 1) and its midpoint at (1, H); here H = 8 gives (1, 7) and (1, 8).
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_3() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 7F), new System.Numerics.Vector2(2F, 7F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 7.55F), new System.Numerics.Vector2(1.55F, 8F), new System.Numerics.Vector2(1F, 8F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 8F), new System.Numerics.Vector2(1F, 8F), new System.Numerics.Vector2(1F, 8F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 8F), new System.Numerics.Vector2(0F, 7.55F), new System.Numerics.Vector2(0F, 7F));
                        // Straight side back from (0, 7) to (0, 1), with control points on its
                        // endpoints like the right side.
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 7F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Same capsule layout at height 16: straight sides from y = 1 to y = 15, with the far
            /// end reaching (1, 16).
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_4() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 15F), new System.Numerics.Vector2(2F, 15F));
                        // First half of the rounded far end, from (2, 15) to (1, 16), using the
                        // same 0.55 control offsets as the circle.
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 15.55F), new System.Numerics.Vector2(1.55F, 16F), new System.Numerics.Vector2(1F, 16F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 16F), new System.Numerics.Vector2(1F, 16F), new System.Numerics.Vector2(1F, 16F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 16F), new System.Numerics.Vector2(0F, 15.55F), new System.Numerics.Vector2(0F, 15F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 15F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Same capsule layout at height 12: straight sides from y = 1 to y = 11, with the far
            /// end at (1, 12).
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_5() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 11F), new System.Numerics.Vector2(2F, 11F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 11.55F), new System.Numerics.Vector2(1.55F, 12F), new System.Numerics.Vector2(1F, 12F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 12F), new System.Numerics.Vector2(1F, 12F), new System.Numerics.Vector2(1F, 12F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 12F), new System.Numerics.Vector2(0F, 11.55F), new System.Numerics.Vector2(0F, 11F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 11F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
            /// <summary>
            /// Same capsule layout at height 10: straight sides from y = 1 to y = 9, with the far
            /// end at (1, 10). Across Geometry_2 to Geometry_6 the heights are 6, 8, 16, 12 and 10;
            /// all share width 2, the near end at y = 0 and the same segment order.
            /// </summary>
            private Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_6() {
                {
                    Microsoft.Graphics.Canvas.Geometry.CanvasGeometry result;
                    using (Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder builder = new Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null)) {
                        builder.SetFilledRegionDetermination(Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination.Winding);
                        builder.BeginFigure(new System.Numerics.Vector2(2F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 1F), new System.Numerics.Vector2(2F, 9F), new System.Numerics.Vector2(2F, 9F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(2F, 9.55F), new System.Numerics.Vector2(1.55F, 10F), new System.Numerics.Vector2(1F, 10F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 10F), new System.Numerics.Vector2(1F, 10F), new System.Numerics.Vector2(1F, 10F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0.45F, 10F), new System.Numerics.Vector2(0F, 9.55F), new System.Numerics.Vector2(0F, 9F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 9F), new System.Numerics.Vector2(0F, 1F), new System.Numerics.Vector2(0F, 1F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(0F, 0.45F), new System.Numerics.Vector2(0.45F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F), new System.Numerics.Vector2(1F, 0F));
                        builder.AddCubicBezier(new System.Numerics.Vector2(1.55F, 0F), new System.Numerics.Vector2(2F, 0.45F), new System.Numerics.Vector2(2F, 1F));
                        builder.EndFigure(Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Closed);
                        result = Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                    }
                    return result;
                }
            }
        }
    }
}
