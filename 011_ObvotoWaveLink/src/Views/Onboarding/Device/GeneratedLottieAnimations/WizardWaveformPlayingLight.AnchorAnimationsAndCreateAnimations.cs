/*
 * Defines the key-frame curves that move the "Anchor" value of many container shapes, and starts
 * them together with ten path-geometry animations under one shared animation controller. Each
 * AnchorVector2Animation_N method builds a Vector2 key-frame animation that keeps X at 1, lifts Y
 * through two intermediate values and brings it back to 1. Methods _2 through _6 cache their
 * result in a field because several shapes reuse them, while _7 to _9 build a fresh instance for
 * their single caller. The constructor stores the compositor and theme properties, creates a
 * reusable expression animation and then calls Root(). CreateAnimations must run after that,
 * because it dereferences container shape and path geometry fields that must already be non-null.
 */
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Composition.Interactions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using System;
using System.Numerics;
using Windows.UI;
namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations
{
    sealed partial class WizardWaveformPlayingLight : IAnimatedVisualSource, IAnimatedVisualSource2
    {
        private sealed partial class WizardWaveformPlayingLight_AnimatedVisual : IAnimatedVisual, IDisposable, IAnimatedVisual2
        {
            /// <summary>
            /// Lazily builds the curve Y 1 → 6 → 5 → 1 and caches it in _anchorVector2Animation_2.
            /// CreateAnimations passes this single instance to ten container shapes, so a change to
            /// its key frames changes all of them at once.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_2()
            {
                // On the second and later calls, the cached animation is returned without adding
                // key frames again. Rebuilding it would give each caller a separate object for the
                // same curve.
                if(_anchorVector2Animation_2 is object)
                {
                    return _anchorVector2Animation_2;
                }
                Vector2KeyFrameAnimation animation;
                // The field and the local are assigned in one expression, so the cache is filled
                // before the remaining key frames are inserted. The frame at progress 0 pins the
                // start at (1, 1) with the hold-then-step easing.
                _anchorVector2Animation_2 = animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                // Progress values are fractions of the 0.553 s Duration. 0.36166364 × 553 ms ≈ 200
                // ms, 0.6329114 × 553 ms ≈ 350 ms and 0.994575 × 553 ms ≈ 550 ms, so every curve
                // peaks at about 200 ms and 350 ms and settles about 3 ms before the end.
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 6F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 5F), CubicBezierEasingFunction_0());
                // Returning to (1, 1) just before progress 1 makes the end value match the start
                // value of the progress-0 frame. The curve therefore closes where it began.
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Cached curve Y 1 → 2 → 3 → 1. It is the most reused curve: eighteen container shapes
            /// in CreateAnimations are driven by this one instance.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_3()
            {
                if(_anchorVector2Animation_3 is object)
                {
                    return _anchorVector2Animation_3;
                }
                Vector2KeyFrameAnimation animation;
                // The three intermediate frames share CubicBezierEasingFunction_0, so every
                // segment after the first is eased with the same cubic Bézier.
                _anchorVector2Animation_3 = animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 2F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 3F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Cached curve Y 1 → 2 → 4 → 1. CreateAnimations uses it for shapes 07, 27, 41 and 55,
            /// which sit fourteen indices apart.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_4()
            {
                if(_anchorVector2Animation_4 is object)
                {
                    return _anchorVector2Animation_4;
                }
                Vector2KeyFrameAnimation animation;
                // Same construction order as the other cached builders: the field is assigned
                // first, then the key frames are inserted in rising progress order.
                _anchorVector2Animation_4 = animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 2F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 4F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Cached curve Y 1 → 6 → 8 → 1, with the largest peak of all the curves here (Y
            /// reaches 8 at about 350 ms). Shapes 08 and 11 share it.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_5()
            {
                if(_anchorVector2Animation_5 is object)
                {
                    return _anchorVector2Animation_5;
                }
                Vector2KeyFrameAnimation animation;
                // If the peak values change, shapes 08 and 11 both change, because they hold the
                // same cached object.
                _anchorVector2Animation_5 = animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 6F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 8F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Cached curve Y 1 → 4 → 5 → 1, shared by shapes 09 and 12.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_6()
            {
                if(_anchorVector2Animation_6 is object)
                {
                    return _anchorVector2Animation_6;
                }
                Vector2KeyFrameAnimation animation;
                // The frame at progress 0 uses the hold-then-step easing, like every other builder
                // in this class. Only the frames that follow use the cubic Bézier.
                _anchorVector2Animation_6 = animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 4F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 5F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Builds Y 1 → 3 → 3 → 1 without a cache field; only shape 13 uses it. Because the two
            /// middle frames are equal, Y stays at 3 from about 200 ms to 350 ms before easing back
            /// to 1.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_7()
            {
                // Without a cache, each call returns a new animation object. A second caller would
                // get an equal but separate curve.
                Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 3F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 3F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Builds Y 1 → 4 → 3 → 1 uncached, for shape 67 only. The value peaks at the first
            /// intermediate frame and falls toward 1 from there.
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_8()
            {
                Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 4F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 3F), CubicBezierEasingFunction_0());
                animation.InsertKeyFrame(0.994575F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Builds Y 1 → 2 → 1 uncached, for shape 68 only. It has just two frames after the
            /// start, so Y is already back to 1 at progress 0.6329114 (about 350 ms).
            /// </summary>
            Vector2KeyFrameAnimation AnchorVector2Animation_9()
            {
                Vector2KeyFrameAnimation animation = CreateVector2KeyFrameAnimation(0F, new System.Numerics.Vector2(1F, 1F), HoldThenStepEasingFunction());
                animation.InsertKeyFrame(0.36166364F, new System.Numerics.Vector2(1F, 2F), CubicBezierEasingFunction_0());
                // No frame follows this one, so Y holds at 1 for the rest of the cycle, from about
                // 350 ms to 553 ms.
                animation.InsertKeyFrame(0.6329114F, new System.Numerics.Vector2(1F, 1F), CubicBezierEasingFunction_0());
                return animation;
            }

            /// <summary>
            /// Fields are assigned before Root() is called, so the compositor, the theme property
            /// set and the reusable expression animation are available while the visual tree is
            /// built.
            /// </summary>
            internal WizardWaveformPlayingLight_AnimatedVisual(Compositor compositor, CompositionPropertySet themeProperties)
            {
                _c = compositor;
                _themeProperties = themeProperties;
                // A single ExpressionAnimation is created once per instance and kept in a field
                // for later reuse. It is not created again for each use.
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                // Root() runs inside the constructor, so the tree exists as soon as the object is
                // created. CreateAnimations, however, still has to be called for anything to move.
                Root();
            }
            public Visual RootVisual => _root;
            /// <summary>
            /// 5,530,000 ticks at 100 ns per tick is 0.553 s. All key-frame progress values in this
            /// class are fractions of this length.
            /// </summary>
            public TimeSpan Duration => TimeSpan.FromTicks(5530000);
            /// <summary>
            /// Fixed design size of 342 by 32 units, returned as a new Vector2 on each read.
            /// </summary>
            public Vector2 Size => new Vector2(342F, 32F);
            /// <summary>
            /// Disposing the root visual is the whole of cleanup here. If _root is null, the
            /// null-conditional call skips disposal instead of throwing.
            /// </summary>
            void IDisposable.Dispose()
            {
                _root?.Dispose();
            }

            /// <summary>
            /// Starts 69 "Anchor" animations (container shapes 00 to 68) and 10 "Path" animations,
            /// each bound to the controller returned by AnimationController_0(). Because they share
            /// that controller, starting, pausing or seeking it moves every shape together. The
            /// order of the calls does not change timing.
            /// </summary>
            public void CreateAnimations()
            {
                // Curves _0 and _1 come from builders defined elsewhere in this class. Among the
                // methods above, the assignment pattern mostly cycles through _0 to _4 in blocks
                // of fourteen shapes (00–13, 14–27, 28–41, 42–55).
                _containerShape_00.Properties.StartAnimation("Anchor", AnchorVector2Animation_0(), AnimationController_0());
                _containerShape_01.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                // Shapes that share a builder, such as 02, 05 and 16, receive the same cached
                // animation object. They all follow one Y curve.
                _containerShape_02.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_03.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_04.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_05.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_06.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_07.Properties.StartAnimation("Anchor", AnchorVector2Animation_4(), AnimationController_0());
                _containerShape_08.Properties.StartAnimation("Anchor", AnchorVector2Animation_5(), AnimationController_0());
                _containerShape_09.Properties.StartAnimation("Anchor", AnchorVector2Animation_6(), AnimationController_0());
                _containerShape_10.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_11.Properties.StartAnimation("Anchor", AnchorVector2Animation_5(), AnimationController_0());
                _containerShape_12.Properties.StartAnimation("Anchor", AnchorVector2Animation_6(), AnimationController_0());
                // Shape 13 is the one place that receives curve _7. Its equal middle frames give a
                // flat top.
                _containerShape_13.Properties.StartAnimation("Anchor", AnchorVector2Animation_7(), AnimationController_0());
                _containerShape_14.Properties.StartAnimation("Anchor", AnchorVector2Animation_0(), AnimationController_0());
                _containerShape_15.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_16.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_17.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_18.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_19.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_20.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                // From shape 21 onward, the second half of each block repeats the curves in a
                // mirrored order (3, 2, 1, 3, 2, 1), unlike the first half of the block.
                _containerShape_21.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_22.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_23.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_24.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_25.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_26.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_27.Properties.StartAnimation("Anchor", AnchorVector2Animation_4(), AnimationController_0());
                _containerShape_28.Properties.StartAnimation("Anchor", AnchorVector2Animation_0(), AnimationController_0());
                _containerShape_29.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_30.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_31.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_32.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_33.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_34.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_35.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_36.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_37.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_38.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_39.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_40.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_41.Properties.StartAnimation("Anchor", AnchorVector2Animation_4(), AnimationController_0());
                _containerShape_42.Properties.StartAnimation("Anchor", AnchorVector2Animation_0(), AnimationController_0());
                _containerShape_43.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_44.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_45.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_46.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_47.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_48.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_49.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_50.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_51.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_52.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_53.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_54.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_55.Properties.StartAnimation("Anchor", AnchorVector2Animation_4(), AnimationController_0());
                _containerShape_56.Properties.StartAnimation("Anchor", AnchorVector2Animation_0(), AnimationController_0());
                _containerShape_57.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_58.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_59.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_60.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_61.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                _containerShape_62.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_63.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_64.Properties.StartAnimation("Anchor", AnchorVector2Animation_1(), AnimationController_0());
                _containerShape_65.Properties.StartAnimation("Anchor", AnchorVector2Animation_3(), AnimationController_0());
                _containerShape_66.Properties.StartAnimation("Anchor", AnchorVector2Animation_2(), AnimationController_0());
                // The last two shapes use the uncached curves _8 and _9. Each builder is called
                // only here, so no sharing is lost.
                _containerShape_67.Properties.StartAnimation("Anchor", AnchorVector2Animation_8(), AnimationController_0());
                _containerShape_68.Properties.StartAnimation("Anchor", AnchorVector2Animation_9(), AnimationController_0());
                // After the anchors, ten path geometries get their own key-frame "Path" animations
                // from PathKeyFrameAnimation_0 to _9, one per geometry. They run on the same
                // controller as the anchors.
                _pathGeometry_01.StartAnimation("Path", PathKeyFrameAnimation_0(), AnimationController_0());
                _pathGeometry_02.StartAnimation("Path", PathKeyFrameAnimation_1(), AnimationController_0());
                _pathGeometry_03.StartAnimation("Path", PathKeyFrameAnimation_2(), AnimationController_0());
                _pathGeometry_04.StartAnimation("Path", PathKeyFrameAnimation_3(), AnimationController_0());
                _pathGeometry_05.StartAnimation("Path", PathKeyFrameAnimation_4(), AnimationController_0());
                _pathGeometry_06.StartAnimation("Path", PathKeyFrameAnimation_5(), AnimationController_0());
                _pathGeometry_07.StartAnimation("Path", PathKeyFrameAnimation_6(), AnimationController_0());
                _pathGeometry_08.StartAnimation("Path", PathKeyFrameAnimation_7(), AnimationController_0());
                _pathGeometry_09.StartAnimation("Path", PathKeyFrameAnimation_8(), AnimationController_0());
                // _pathGeometry_10 is paired with PathKeyFrameAnimation_9. Geometry numbers run
                // one ahead of animation numbers throughout this block.
                _pathGeometry_10.StartAnimation("Path", PathKeyFrameAnimation_9(), AnimationController_0());
            }
        }
    }
}
