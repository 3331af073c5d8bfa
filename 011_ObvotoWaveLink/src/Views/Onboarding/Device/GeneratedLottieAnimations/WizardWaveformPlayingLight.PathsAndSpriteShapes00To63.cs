/*
 * Builds composition objects for an animated visual: an effect brush that masks one surface brush
 * with another, lazily cached paths and path geometries, and 64 sprite shapes. The `_path_*` and
 * `_pathGeometry_*` fields hold state shared across the class, and each getter fills its field on
 * first use, so callers need no set-up order. The sprite-shape methods create a new shape on every
 * call. They draw from a small pool of cached geometries, so many shapes point at the same
 * geometry object. Every shape takes its fill from `ThemeColor_Color_151515`, and ten of them are
 * placed by translation matrices that step along x at a fixed y of 11.
 */
#pragma warning disable
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Composition.Interactions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Numerics;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations
{
    sealed partial class WizardWaveformPlayingLight : IAnimatedVisualSource, IAnimatedVisualSource2
    {
        sealed partial class WizardWaveformPlayingLight_AnimatedVisual : IAnimatedVisual, IDisposable, IAnimatedVisual2
        {
            /// <summary>
            /// Pairs a brush from the DestinationIn effect factory with two surface brushes. The
            /// result is the "destination" surface clipped to where the "source" surface has alpha.
            /// A new factory and a new brush are made on every call; nothing here is cached.
            /// </summary>
            CompositionEffectBrush EffectBrush()
            {
                var result = EffectFactory().CreateBrush();

                // These parameter names must match the `CompositionEffectSourceParameter` names
                // declared in `EffectFactory`. Renaming one side alone breaks the binding between
                // a surface brush and its effect input.
                result.SetSourceParameter("destination", SurfaceBrush_0());
                result.SetSourceParameter("source", SurfaceBrush_1());
                return result;
            }

            /// <summary>
            /// Describes the effect graph once as a Win2D `CompositeEffect` and compiles it into a
            /// factory, which can create any number of brushes sharing that graph.
            /// </summary>
            CompositionEffectFactory EffectFactory()
            {
                var graphicsEffect = new global::Microsoft.Graphics.Canvas.Effects.CompositeEffect();
                // DestinationIn is the Porter-Duff mode that keeps destination pixels scaled by
                // source alpha. For example, a source pixel with alpha 0.5 halves the destination
                // pixel under it, and alpha 0 removes it.
                graphicsEffect.Mode = global::Microsoft.Graphics.Canvas.CanvasComposite.DestinationIn;
                // The order in `Sources` matters: the first entry is the bottom (destination)
                // input and the second is composited onto it. Swapping these two `Add` calls would
                // swap which surface acts as the mask.
                graphicsEffect.Sources.Add(new global::Microsoft.UI.Composition.CompositionEffectSourceParameter("destination"));
                graphicsEffect.Sources.Add(new global::Microsoft.UI.Composition.CompositionEffectSourceParameter("source"));
                // Only named placeholders are compiled here; the actual surfaces are supplied per
                // brush through `SetSourceParameter` in `EffectBrush`.
                return _c.CreateEffectFactory(graphicsEffect);
            }

            /// <summary>
            /// First call wraps `Geometry_1` in a `CompositionPath` and stores it in `_path_0`;
            /// later calls return that same instance. The path index runs one behind the geometry
            /// index because `Geometry_0` and `Geometry_8` go straight into path geometries
            /// instead.
            /// </summary>
            CompositionPath Path_0()
            {
                return _path_0 is not null ? _path_0
                    : _path_0 = new CompositionPath(Geometry_1());
            }

            /// <summary>
            /// Same lazy pattern, mapping `_path_1` to `Geometry_2`; the instance is built once and
            /// then reused.
            /// </summary>
            CompositionPath Path_1()
            {
                return _path_1 is not null ? _path_1
                    : _path_1 = new CompositionPath(Geometry_2());
            }

            CompositionPath Path_2()
            {
                return _path_2 is not null ? _path_2
                    : _path_2 = new CompositionPath(Geometry_3());
            }

            CompositionPath Path_3()
            {
                return _path_3 is not null ? _path_3
                    : _path_3 = new CompositionPath(Geometry_4());
            }

            CompositionPath Path_4()
            {
                return _path_4 is not null ? _path_4
                    : _path_4 = new CompositionPath(Geometry_5());
            }

            CompositionPath Path_5()
            {
                return _path_5 is not null ? _path_5
                    : _path_5 = new CompositionPath(Geometry_6());
            }

            /// <summary>
            /// Last of the cached paths; `_path_6` wraps `Geometry_7`, completing the mapping
            /// Path_n to Geometry_(n+1) for n from 0 to 6.
            /// </summary>
            CompositionPath Path_6()
            {
                return _path_6 is not null ? _path_6
                    : _path_6 = new CompositionPath(Geometry_7());
            }

            /// <summary>
            /// Geometry shared by every translated shape in this class: it is built once from
            /// `Geometry_0`. `SpriteShape_00`, `08`, `16`, `17`, `25`, `33`, `34`, `42`, `50` and
            /// `58` all receive this one object and differ only in their matrix.
            /// </summary>
            CompositionPathGeometry PathGeometry_00()
            {
                return _pathGeometry_00 is not null ? _pathGeometry_00
                    : _pathGeometry_00 = _c.CreatePathGeometry(new CompositionPath(Geometry_0()));
            }

            /// <summary>
            /// Created with no path in this method and cached in `_pathGeometry_01`. Any path given
            /// to it later applies at once to every shape holding it: `SpriteShape_01`, `18`, `35`
            /// and `51`.
            /// </summary>
            CompositionPathGeometry PathGeometry_01()
            {
                return _pathGeometry_01 is not null ? _pathGeometry_01
                    : _pathGeometry_01 = _c.CreatePathGeometry();
            }

            /// <summary>
            /// Cached with no path assigned here. This is the most widely shared geometry in the
            /// class, used by twenty shapes starting with `SpriteShape_02` and `05`, so a path
            /// change on it shows in all of them.
            /// </summary>
            CompositionPathGeometry PathGeometry_02()
            {
                return _pathGeometry_02 is not null ? _pathGeometry_02
                    : _pathGeometry_02 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_03()
            {
                return _pathGeometry_03 is not null ? _pathGeometry_03
                    : _pathGeometry_03 = _c.CreatePathGeometry();
            }

            /// <summary>
            /// Cached like the others. It is shared by the `SpriteShape_04`/`07` style slots and
            /// also starts the mirrored runs at `SpriteShape_26`, `43` and `59`.
            /// </summary>
            CompositionPathGeometry PathGeometry_04()
            {
                return _pathGeometry_04 is not null ? _pathGeometry_04
                    : _pathGeometry_04 = _c.CreatePathGeometry();
            }

            /// <summary>
            /// Cached without a path. It appears in `SpriteShape_09` and closes the mirrored runs
            /// at `SpriteShape_32` and `49`.
            /// </summary>
            CompositionPathGeometry PathGeometry_05()
            {
                return _pathGeometry_05 is not null ? _pathGeometry_05
                    : _pathGeometry_05 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_06()
            {
                return _pathGeometry_06 is not null ? _pathGeometry_06
                    : _pathGeometry_06 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_07()
            {
                return _pathGeometry_07 is not null ? _pathGeometry_07
                    : _pathGeometry_07 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_08()
            {
                return _pathGeometry_08 is not null ? _pathGeometry_08
                    : _pathGeometry_08 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_09()
            {
                return _pathGeometry_09 is not null ? _pathGeometry_09
                    : _pathGeometry_09 = _c.CreatePathGeometry();
            }

            CompositionPathGeometry PathGeometry_10()
            {
                return _pathGeometry_10 is not null ? _pathGeometry_10
                    : _pathGeometry_10 = _c.CreatePathGeometry();
            }

            /// <summary>
            /// Unlike every other getter here, this one has no backing field. Each call builds a
            /// new `CompositionPath` from `Geometry_8` and a new path geometry, so two calls never
            /// return the same object.
            /// </summary>
            CompositionPathGeometry PathGeometry_11()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_8()));
            }

            // SpriteShape
            CompositionSpriteShape SpriteShape_00()
            {
                // Matrix3x2(1, 0, 0, 1, 0, 11) is a pure translation with no scale or rotation:
                // M31 = 0 moves x by 0 and M32 = 11 moves y down by 11. This places the cached
                // `PathGeometry_00` at (0, 11).
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 0, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_01()
            {
                // Unlike the translated shapes, this one gets no transform in this method, only
                // the fill. Its geometry is a cached instance that other shapes share.
                var result = _c.CreateSpriteShape(PathGeometry_01());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_02()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_03()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_04()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_05()
            {
                // The run after a translated shape repeats geometries: here it goes 01, 02, 03, 04
                // and then 02, 03, 04 again. `SpriteShape_05` reuses the object already handed to
                // `SpriteShape_02`.
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_06()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_07()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_08()
            {
                // Same geometry as `SpriteShape_00`, shifted 32 along x (translation (32, 11));
                // only M31 differs between these translated shapes.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 32, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_09()
            {
                // The run after the x = 32 shape uses a different set: 05, 06, 07, 04, then 06,
                // 07, 08. This differs from the 01–04 pattern of the first run.
                var result = _c.CreateSpriteShape(PathGeometry_05());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_10()
            {
                var result = _c.CreateSpriteShape(PathGeometry_06());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_11()
            {
                var result = _c.CreateSpriteShape(PathGeometry_07());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_12()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_13()
            {
                var result = _c.CreateSpriteShape(PathGeometry_06());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_14()
            {
                var result = _c.CreateSpriteShape(PathGeometry_07());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_15()
            {
                // `PathGeometry_08` is referenced by this one shape only, so changes to that
                // geometry affect nothing else in this class.
                var result = _c.CreateSpriteShape(PathGeometry_08());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_16()
            {
                // Translation (64, 11). The next shape sits at 68, only 4 further; the offsets
                // read 0, 32, 64, 68, 100, 132, 136, 168, 200, 232, so a 4-unit step follows 64
                // and 132.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 64, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_17()
            {
                // Translation (68, 11). It is followed by the same 01, 02, 03, 04, 02, 03, 04
                // geometry order as the run after `SpriteShape_00`.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 68, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_18()
            {
                var result = _c.CreateSpriteShape(PathGeometry_01());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_19()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_20()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_21()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_22()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_23()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_24()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_25()
            {
                // Translation (100, 11). The run that follows walks the shared geometries in
                // reverse order.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 100, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_26()
            {
                // Reverse order: 04, 03, 02, repeated, then 05 (`SpriteShape_26` to `32`). The
                // same objects used in the forward runs are shared here too.
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_27()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_28()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_29()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_30()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_31()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_32()
            {
                // Ends the reversed run with `PathGeometry_05`, the same object used by
                // `SpriteShape_09` and `SpriteShape_49`.
                var result = _c.CreateSpriteShape(PathGeometry_05());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_33()
            {
                // Translation (132, 11), then (136, 11) in the next method: the second 4-unit step
                // in the x offsets.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 132, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_34()
            {
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 136, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_35()
            {
                // Starts another forward run, 01, 02, 03, 04, 02, 03, 04, like the runs after x =
                // 0 and x = 68.
                var result = _c.CreateSpriteShape(PathGeometry_01());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_36()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_37()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_38()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_39()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_40()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_41()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_42()
            {
                // Translation (168, 11). It is followed by a reversed run 04, 03, 02, 04, 03, 02,
                // 05, matching the one after x = 100.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 168, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_43()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_44()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_45()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_46()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_47()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_48()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_49()
            {
                var result = _c.CreateSpriteShape(PathGeometry_05());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_50()
            {
                // Translation (200, 11). The forward 01–04 order follows it again through
                // `SpriteShape_57`.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 200, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_51()
            {
                var result = _c.CreateSpriteShape(PathGeometry_01());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_52()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_53()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_54()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_55()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_56()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_57()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_58()
            {
                // Translation (232, 11): the last and rightmost placement of `PathGeometry_00`
                // among these shapes.
                return CreateSpriteShape(PathGeometry_00(), new Matrix3x2(1, 0, 0, 1, 232, 11), ThemeColor_Color_151515());
            }

            CompositionSpriteShape SpriteShape_59()
            {
                // The final run begins in reverse order like the runs after x = 100 and x = 168:
                // 04, 03, 02, then 04, 03 in `SpriteShape_59` to `63`.
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_60()
            {
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_61()
            {
                var result = _c.CreateSpriteShape(PathGeometry_02());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_62()
            {
                var result = _c.CreateSpriteShape(PathGeometry_04());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }

            CompositionSpriteShape SpriteShape_63()
            {
                // Like every sprite-shape method, this returns a new shape on each call. Calling
                // it twice yields two shapes that share `PathGeometry_03`.
                var result = _c.CreateSpriteShape(PathGeometry_03());
                result.FillBrush = ThemeColor_Color_151515();
                return result;
            }
        }
    }
}
