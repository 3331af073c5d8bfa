/*
 * Builds the Composition objects for part of a 342 by 32 animated visual: filled sprite shapes,
 * the shape visuals and container visuals that hold them, two visual surfaces wrapped in surface
 * brushes, and key-frame animations. Root is the entry point. It holds a "Progress" scalar and a
 * single sprite visual painted by EffectBrush. SurfaceBrush_0 renders the main shape tree
 * offscreen, and SurfaceBrush_1 renders the lone black shape at the same size. Root, the linear
 * easing, the step easing and both anchor animations are cached in fields on their first call; the
 * other methods here keep no field of their own.
 */
using System;
using System.Numerics;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations;

sealed partial class WizardWaveformPlayingLight : global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource, global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2
{
    sealed partial class WizardWaveformPlayingLight_AnimatedVisual : global::Microsoft.UI.Xaml.Controls.IAnimatedVisual, global::System.IDisposable, global::Microsoft.UI.Xaml.Controls.IAnimatedVisual2
    {
        /// <summary>
        /// Fills the geometry built by PathGeometry_02 with the theme brush. SpriteShape_69,
        /// SpriteShape_72 and SpriteShape_78 use the same geometry method, so editing
        /// PathGeometry_02 changes all four shapes.
        /// </summary>
        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_64()
        {
            var result = _c.CreateSpriteShape(PathGeometry_02());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        /// <summary>
        /// Uses PathGeometry_05, which no other shape here uses. The fill is set after creation
        /// rather than through the CreateSpriteShape helper, so no transform is given to this shape
        /// in this method.
        /// </summary>
        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_65()
        {
            var result = _c.CreateSpriteShape(PathGeometry_05());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        /// <summary>
        /// Passes a translation to the CreateSpriteShape helper: Matrix3x2(1, 0, 0, 1, 264, 11)
        /// keeps scale 1 with no rotation and moves by 264 on x and 11 on y. SpriteShape_67, _75,
        /// _77 and _83 reuse PathGeometry_00 with the same y of 11 and x offsets of 268, 300, 308
        /// and 332. Each of those is a multiple of 4 away from 264, for example 268 − 264 = 4 and
        /// 332 − 264 = 68.
        /// </summary>
        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_66()
        {
            var clippedPath = PathGeometry_00();
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 264F, 11F), ThemeColor_Color_151515());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_67()
        {
            var clippedPath = PathGeometry_00();
            // Same geometry and brush as SpriteShape_66, placed 4 units further right (268 against
            // 264).
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 268F, 11F), ThemeColor_Color_151515());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_68()
        {
            var result = _c.CreateSpriteShape(PathGeometry_01());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_69()
        {
            var result = _c.CreateSpriteShape(PathGeometry_02());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_70()
        {
            // PathGeometry_03 is also filled by SpriteShape_73 and SpriteShape_80. Each call
            // creates its own sprite shape, so the three can sit in different places in the tree.
            var result = _c.CreateSpriteShape(PathGeometry_03());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_71()
        {
            // PathGeometry_04 is used here and by SpriteShape_74, _76 and _79, the most reused
            // geometry among these shapes.
            var result = _c.CreateSpriteShape(PathGeometry_04());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_72()
        {
            var result = _c.CreateSpriteShape(PathGeometry_02());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_73()
        {
            var result = _c.CreateSpriteShape(PathGeometry_03());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_74()
        {
            var result = _c.CreateSpriteShape(PathGeometry_04());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_75()
        {
            var clippedPath = PathGeometry_00();
            // x offset 300 is 32 beyond SpriteShape_67's 268, eight times the 4-unit gap between
            // SpriteShape_66 and SpriteShape_67.
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 300F, 11F), ThemeColor_Color_151515());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_76()
        {
            var result = _c.CreateSpriteShape(PathGeometry_04());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_77()
        {
            var clippedPath = PathGeometry_00();
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 308F, 11F), ThemeColor_Color_151515());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_78()
        {
            var result = _c.CreateSpriteShape(PathGeometry_02());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_79()
        {
            var result = _c.CreateSpriteShape(PathGeometry_04());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_80()
        {
            var result = _c.CreateSpriteShape(PathGeometry_03());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_81()
        {
            // PathGeometry_09 and, in the next method, PathGeometry_10 are each used by only one
            // shape here.
            var result = _c.CreateSpriteShape(PathGeometry_09());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_82()
        {
            var result = _c.CreateSpriteShape(PathGeometry_10());
            result.FillBrush = ThemeColor_Color_151515();
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_83()
        {
            var clippedPath = PathGeometry_00();
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 332F, 11F), ThemeColor_Color_151515());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_84()
        {
            // Differs from the other translated shapes in three ways: it uses PathGeometry_11, it
            // is painted with ColorBrush_Black instead of the theme colour, and it is offset by
            // (4, 4). That offset equals the shift ContainerVisual_1's TransformMatrix gives the
            // main shape tree, so this shape gets the same displacement inside its own 342 by 32
            // surface.
            var clippedPath = PathGeometry_11();
            var result = CreateSpriteShape(clippedPath, new Matrix3x2(1F, 0F, 0F, 1F, 4F, 4F), ColorBrush_Black());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSurfaceBrush SurfaceBrush_0()
        {
            // Each call builds a new visual surface and, through ContainerVisual_0, a new copy of
            // the whole main shape tree, so repeated calls duplicate that tree.
            var result = _c.CreateSurfaceBrush(VisualSurface_0());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionSurfaceBrush SurfaceBrush_1()
        {
            // Paints with the offscreen rendering of ContainerVisual_2, whose only content is
            // SpriteShape_84.
            var result = _c.CreateSurfaceBrush(VisualSurface_1());
            return result;
        }

        global::Microsoft.UI.Composition.CompositionVisualSurface VisualSurface_0()
        {
            var result = _c.CreateVisualSurface();
            result.SourceVisual = ContainerVisual_0();
            // The surface captures only the SourceSize region of its source visual. 342 by 32
            // matches ContainerVisual_1 and ShapeVisual_0, so content that extends beyond x = 342
            // or y = 32 is cut off.
            result.SourceSize = new global::System.Numerics.Vector2(342F, 32F);
            return result;
        }

        global::Microsoft.UI.Composition.CompositionVisualSurface VisualSurface_1()
        {
            var result = _c.CreateVisualSurface();
            result.SourceVisual = ContainerVisual_2();
            result.SourceSize = new global::System.Numerics.Vector2(342F, 32F);
            return result;
        }

        global::Microsoft.UI.Composition.ContainerVisual ContainerVisual_0()
        {
            var result = _c.CreateContainerVisual();
            // Soft border mode turns on anti-aliased edges; child visuals left at the default
            // Inherit mode take it too. ContainerVisual_2 sets the same mode for the black shape's
            // tree.
            result.BorderMode = global::Microsoft.UI.Composition.CompositionBorderMode.Soft;

            // Children: [ContainerVisual_1].
            {
                var collection = result.Children;
                // With a single child, inserting at the top or the bottom gives the same result. A
                // second child added later with InsertAtTop would draw above this one.
                collection.InsertAtTop(ContainerVisual_1());
            }

            return result;
        }

        global::Microsoft.UI.Composition.ContainerVisual ContainerVisual_1()
        {
            var result = _c.CreateContainerVisual();
            // InsetClip_0 leaves all insets at zero, so it clips exactly to this container's
            // bounds. The Size set next is what gives the clip its 342 by 32 extent; without a
            // Size the clip would have no area to keep.
            result.Clip = InsetClip_0();
            result.Size = new global::System.Numerics.Vector2(342F, 32F);

            // Children: [ShapeVisual_0].
            {
                var collection = result.Children;
                collection.InsertAtTop(ShapeVisual_0());
            }

            // Row-major 4x4 transform. The last row (4, 4, 0, 1) moves the container 4 right and 4
            // down, and the zero in the third diagonal slot flattens z. A point at (264, 11) in
            // ShapeVisual_0 therefore lands at (268, 15) in the surface.
            result.TransformMatrix = new global::System.Numerics.Matrix4x4(1F, 0F, 0F, 0F, 0F, 1F, 0F, 0F, 0F, 0F, 0F, 0F, 4F, 4F, 0F, 1F);
            return result;
        }

        global::Microsoft.UI.Composition.ContainerVisual ContainerVisual_2()
        {
            var result = _c.CreateContainerVisual();
            result.BorderMode = global::Microsoft.UI.Composition.CompositionBorderMode.Soft;

            // Children: [ShapeVisual_1].
            {
                var collection = result.Children;
                collection.InsertAtTop(ShapeVisual_1());
            }

            return result;
        }

        global::Microsoft.UI.Composition.ContainerVisual Root()
        {
            // Cached in _root, so the tree and its Progress property are built once and later
            // calls return that same container.
            if (_root is not null)
            {
                return _root;
            }

            var result = _root = _c.CreateContainerVisual();
            // Progress is added with value 0 on the root's property set. Because the body only
            // runs on the first call, the property is inserted once.
            result.Properties.InsertScalar("Progress", 0F);

            // Children: [SpriteVisual_0].
            {
                var collection = result.Children;
                // SpriteVisual_0 is the root's only child, so everything this visual shows is
                // drawn by that single sprite.
                collection.InsertAtTop(SpriteVisual_0());
            }

            return result;
        }

        global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
        {
            if (_cubicBezierEasingFunction_0 is not null)
            {
                return _cubicBezierEasingFunction_0;
            }

            // Control points (0, 0) and (1, 1) make the cubic Bézier a straight line, so this
            // easing is linear: halfway through a segment the value is halfway between its two key
            // frames. It is cached, so every key frame here shares one instance.
            var result = _c.CreateCubicBezierEasingFunction(new Vector2(0F, 0F), new Vector2(1F, 1F));
            _cubicBezierEasingFunction_0 = result;
            return result;
        }

        global::Microsoft.UI.Composition.InsetClip InsetClip_0()
        {
            // A new clip is created on each call, so ContainerVisual_1 gets its own instance.
            var result = _c.CreateInsetClip();
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_0()
        {
            // Four key frames on the normalized 0 to 1 timeline: Path_0 at 0, Path_1 at about
            // 0.362, Path_2 at about 0.633 and Path_0 again at about 0.995, so the shape ends
            // where it started. The first key frame uses the step easing, so nothing is
            // interpolated into it. Later segments morph linearly; at about 0.497, midway between
            // 0.362 and 0.633, the path is halfway from Path_1 to Path_2.
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_1(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_2(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_1()
        {
            // Same timing as PathKeyFrameAnimation_0; only the two middle paths differ.
            // PathKeyFrameAnimation_0 through _8 share these four key times, so the shapes move in
            // step. Changing one time in only one of them puts that shape out of step with the
            // rest.
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_2(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_3(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_2()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_4(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_5(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_3()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_6(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_1(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_4()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_6(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_2(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_5()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_4(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_3(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_6()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_2(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_5(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_7()
        {
            // Both middle key frames use Path_1, so the path holds still from about 0.362 to 0.633
            // instead of morphing.
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_1(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_1(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_8()
        {
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_2(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_1(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.PathKeyFrameAnimation PathKeyFrameAnimation_9()
        {
            // Only three key frames here: this animation returns to Path_0 at about 0.633 instead
            // of 0.995. With no later key frame, it stays at Path_0 for the rest of the timeline.
            var result = CreatePathKeyFrameAnimation(0F, Path_0(), HoldThenStepEasingFunction());
            result.InsertKeyFrame(0.36166364F, Path_6(), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, Path_0(), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
        {
            var result = _c.CreateShapeVisual();
            // Same 342 by 32 size as its container. Shapes are drawn in the order they are added,
            // so later entries paint over earlier ones where they overlap.
            result.Size = new global::System.Numerics.Vector2(342F, 32F);

            // Shapes: [SpriteShape_00, ContainerShape_00, ContainerShape_01, ContainerShape_02, ContainerShape_03, ContainerShape_04, ContainerShape_05, ContainerShape_06, SpriteShape_08, ContainerShape_07, ContainerShape_08, ContainerShape_09, ContainerShape_10, ContainerShape_11, ContainerShape_12, ContainerShape_13, SpriteShape_16, SpriteShape_17, ContainerShape_14, ContainerShape_15, ContainerShape_16, ContainerShape_17, ContainerShape_18, ContainerShape_19, ContainerShape_20, SpriteShape_25, ContainerShape_21, ContainerShape_22, ContainerShape_23, ContainerShape_24, ContainerShape_25, ContainerShape_26, ContainerShape_27, SpriteShape_33, SpriteShape_34, ContainerShape_28, ContainerShape_29, ContainerShape_30, ContainerShape_31, ContainerShape_32, ContainerShape_33, ContainerShape_34, SpriteShape_42, ContainerShape_35, ContainerShape_36, ContainerShape_37, ContainerShape_38, ContainerShape_39, ContainerShape_40, ContainerShape_41, SpriteShape_50, ContainerShape_42, ContainerShape_43, ContainerShape_44, ContainerShape_45, ContainerShape_46, ContainerShape_47, ContainerShape_48, SpriteShape_58, ContainerShape_49, ContainerShape_50, ContainerShape_51, ContainerShape_52, ContainerShape_53, ContainerShape_54, ContainerShape_55, SpriteShape_66, SpriteShape_67, ContainerShape_56, ContainerShape_57, ContainerShape_58, ContainerShape_59, ContainerShape_60, ContainerShape_61, ContainerShape_62, SpriteShape_75, ContainerShape_63, SpriteShape_77, ContainerShape_64, ContainerShape_65, ContainerShape_66, ContainerShape_67, ContainerShape_68, SpriteShape_83].
            {
                var collection = result.Shapes;
                // Of the sprite shapes defined above, only SpriteShape_66, _67, _75, _77 and _83
                // are added directly here. Reordering these Add calls changes which shapes appear
                // on top.
                collection.Add(SpriteShape_00());
                collection.Add(ContainerShape_00());
                collection.Add(ContainerShape_01());
                collection.Add(ContainerShape_02());
                collection.Add(ContainerShape_03());
                collection.Add(ContainerShape_04());
                collection.Add(ContainerShape_05());
                collection.Add(ContainerShape_06());
                collection.Add(SpriteShape_08());
                collection.Add(ContainerShape_07());
                collection.Add(ContainerShape_08());
                collection.Add(ContainerShape_09());
                collection.Add(ContainerShape_10());
                collection.Add(ContainerShape_11());
                collection.Add(ContainerShape_12());
                collection.Add(ContainerShape_13());
                collection.Add(SpriteShape_16());
                collection.Add(SpriteShape_17());
                collection.Add(ContainerShape_14());
                collection.Add(ContainerShape_15());
                collection.Add(ContainerShape_16());
                collection.Add(ContainerShape_17());
                collection.Add(ContainerShape_18());
                collection.Add(ContainerShape_19());
                collection.Add(ContainerShape_20());
                collection.Add(SpriteShape_25());
                collection.Add(ContainerShape_21());
                collection.Add(ContainerShape_22());
                collection.Add(ContainerShape_23());
                collection.Add(ContainerShape_24());
                collection.Add(ContainerShape_25());
                collection.Add(ContainerShape_26());
                collection.Add(ContainerShape_27());
                collection.Add(SpriteShape_33());
                collection.Add(SpriteShape_34());
                collection.Add(ContainerShape_28());
                collection.Add(ContainerShape_29());
                collection.Add(ContainerShape_30());
                collection.Add(ContainerShape_31());
                collection.Add(ContainerShape_32());
                collection.Add(ContainerShape_33());
                collection.Add(ContainerShape_34());
                collection.Add(SpriteShape_42());
                collection.Add(ContainerShape_35());
                collection.Add(ContainerShape_36());
                collection.Add(ContainerShape_37());
                collection.Add(ContainerShape_38());
                collection.Add(ContainerShape_39());
                collection.Add(ContainerShape_40());
                collection.Add(ContainerShape_41());
                collection.Add(SpriteShape_50());
                collection.Add(ContainerShape_42());
                collection.Add(ContainerShape_43());
                collection.Add(ContainerShape_44());
                collection.Add(ContainerShape_45());
                collection.Add(ContainerShape_46());
                collection.Add(ContainerShape_47());
                collection.Add(ContainerShape_48());
                collection.Add(SpriteShape_58());
                collection.Add(ContainerShape_49());
                collection.Add(ContainerShape_50());
                collection.Add(ContainerShape_51());
                collection.Add(ContainerShape_52());
                collection.Add(ContainerShape_53());
                collection.Add(ContainerShape_54());
                collection.Add(ContainerShape_55());
                collection.Add(SpriteShape_66());
                collection.Add(SpriteShape_67());
                collection.Add(ContainerShape_56());
                collection.Add(ContainerShape_57());
                collection.Add(ContainerShape_58());
                collection.Add(ContainerShape_59());
                collection.Add(ContainerShape_60());
                collection.Add(ContainerShape_61());
                collection.Add(ContainerShape_62());
                collection.Add(SpriteShape_75());
                collection.Add(ContainerShape_63());
                collection.Add(SpriteShape_77());
                collection.Add(ContainerShape_64());
                collection.Add(ContainerShape_65());
                collection.Add(ContainerShape_66());
                collection.Add(ContainerShape_67());
                collection.Add(ContainerShape_68());
                collection.Add(SpriteShape_83());
            }

            return result;
        }

        global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_1()
        {
            var result = _c.CreateShapeVisual();
            // Holds only SpriteShape_84, so the surface built from ContainerVisual_2 contains just
            // the black shape.
            result.Size = new global::System.Numerics.Vector2(342F, 32F);

            // Shapes: [SpriteShape_84].
            {
                var collection = result.Shapes;
                collection.Add(SpriteShape_84());
            }

            return result;
        }

        global::Microsoft.UI.Composition.SpriteVisual SpriteVisual_0()
        {
            var result = _c.CreateSpriteVisual();
            // Uses the same 342 by 32 size found throughout; what this sprite shows comes entirely
            // from EffectBrush.
            result.Size = new global::System.Numerics.Vector2(342F, 32F);
            result.Brush = EffectBrush();
            return result;
        }

        global::Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
        {
            // Cached. The field is assigned before IsFinalStepSingleFrame is set, but both happen
            // before the method returns, so the first caller gets the configured instance.
            if (_holdThenStepEasingFunction is not null)
            {
                return _holdThenStepEasingFunction;
            }

            var result = _c.CreateStepEasingFunction();
            _holdThenStepEasingFunction = result;
            // With the default single step and this flag set, the value holds at the previous key
            // frame until the segment's final frame and then jumps. On a first key frame at
            // progress 0 the segment has no length, so the animation simply starts at its first
            // value.
            result.IsFinalStepSingleFrame = true;
            return result;
        }

        global::Microsoft.UI.Composition.Vector2KeyFrameAnimation AnchorVector2Animation_0()
        {
            if (_anchorVector2Animation_0 is not null)
            {
                return _anchorVector2Animation_0;
            }

            // Cached, so every caller receives the same animation object and any change to its key
            // frames reaches them all. x stays 1 while y goes 1, 3, 4, 1 at the shared key times.
            // With linear easing, at about 0.497, midway between 0.362 and 0.633, y is 3.5.
            var result = CreateVector2KeyFrameAnimation(0F, new Vector2(1F, 1F), HoldThenStepEasingFunction());
            _anchorVector2Animation_0 = result;
            result.InsertKeyFrame(0.36166364F, new Vector2(1F, 3F), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, new Vector2(1F, 4F), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, new Vector2(1F, 1F), CubicBezierEasingFunction_0());
            return result;
        }

        global::Microsoft.UI.Composition.Vector2KeyFrameAnimation AnchorVector2Animation_1()
        {
            if (_anchorVector2Animation_1 is not null)
            {
                return _anchorVector2Animation_1;
            }

            // Same timing as AnchorVector2Animation_0 with a larger swing: y goes 1, 4, 8, 1. At
            // about 0.181, halfway to the second key frame, y is 1 + (4 − 1) / 2 = 2.5.
            var result = CreateVector2KeyFrameAnimation(0F, new Vector2(1F, 1F), HoldThenStepEasingFunction());
            _anchorVector2Animation_1 = result;
            result.InsertKeyFrame(0.36166364F, new Vector2(1F, 4F), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.6329114F, new Vector2(1F, 8F), CubicBezierEasingFunction_0());
            result.InsertKeyFrame(0.994575F, new Vector2(1F, 1F), CubicBezierEasingFunction_0());
            return result;
        }
    }
}
