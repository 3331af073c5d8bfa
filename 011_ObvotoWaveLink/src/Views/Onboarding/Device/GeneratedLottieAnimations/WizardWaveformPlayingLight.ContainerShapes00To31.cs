/*
 * Builds, on demand, pieces of a Windows Composition shape tree: two Win2D path geometries, a
 * solid black brush, a theme-driven color brush, and a row of thirty-two container shapes that
 * each hold one sprite shape. Each container and the theme brush is created on the first call and
 * cached in a field, so later calls return the same object and a container's child sprite is added
 * only once. Every container stores an Anchor of (1,1) in its own property set and binds
 * CenterPoint and Offset to expressions over it. That keeps the anchor point fixed at a chosen x
 * with y 12 and makes it the pivot for any transform. The anchors run from x 5 to x 153, mostly 4
 * units apart, with wider steps at a few places.
 */
using System;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Lottie;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Composition;
using Microsoft.UI;
using Windows.UI;
using System.Numerics;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas;

#nullable enable
namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations
{
    sealed partial class WizardWaveformPlayingLight : IAnimatedVisualSource, IAnimatedVisualSource2
    {
        sealed partial class WizardWaveformPlayingLight_AnimatedVisual : IAnimatedVisual, IDisposable, IAnimatedVisual2
        {
            /// <summary>
            /// Builds a closed pill outline 2 units wide and 4 tall spanning (0,0) to (2,4). It has
            /// straight sides from y 1 to y 3 and rounded ends of radius 1, made from cubic curves
            /// whose 0.45 and 1.55 control points approximate quarter circles.
            /// </summary>
            private CanvasGeometry Geometry_7()
            {
                CanvasGeometry canvasGeometry;
                using (CanvasPathBuilder canvasPath = new CanvasPathBuilder(null))
                {
                    // Winding fill rule; for this single figure that does not cross itself, it
                    // fills the same region the alternate rule would.
                    canvasPath.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    canvasPath.BeginFigure(new Vector2(2f, 1f));
                    // Both control points of this cubic lie on the line from the current point to
                    // the end point, so it draws the straight right side from (2,1) down to (2,3).
                    canvasPath.AddCubicBezier(new Vector2(2f, 1f), new Vector2(2f, 3f), new Vector2(2f, 3f));
                    // Quarter arc from (2,3) to (1,4), the bottom-right corner; 3.55 and 1.55 sit
                    // 0.55 along each tangent, matching the top corners.
                    canvasPath.AddCubicBezier(new Vector2(2f, 3.55f), new Vector2(1.55f, 4f), new Vector2(1f, 4f));
                    // Zero-length curve: the start, both controls and the end are all (1,4), so it
                    // adds no visible span between the two bottom quarter arcs.
                    canvasPath.AddCubicBezier(new Vector2(1f, 4f), new Vector2(1f, 4f), new Vector2(1f, 4f));
                    canvasPath.AddCubicBezier(new Vector2(0.45f, 4f), new Vector2(0f, 3.55f), new Vector2(0f, 3f));
                    // Straight left side from (0,3) up to (0,1), again written as a cubic with
                    // collinear control points.
                    canvasPath.AddCubicBezier(new Vector2(0f, 3f), new Vector2(0f, 1f), new Vector2(0f, 1f));
                    canvasPath.AddCubicBezier(new Vector2(0f, 0.45f), new Vector2(0.45f, 0f), new Vector2(1f, 0f));
                    // Another zero-length curve at (1,0), between the two top quarter arcs.
                    canvasPath.AddCubicBezier(new Vector2(1f, 0f), new Vector2(1f, 0f), new Vector2(1f, 0f));
                    canvasPath.AddCubicBezier(new Vector2(1.55f, 0f), new Vector2(2f, 0.45f), new Vector2(2f, 1f));
                    // The last curve already ends at the start point (2,1), so closing the figure
                    // adds no extra segment.
                    canvasPath.EndFigure(CanvasFigureLoop.Closed);
                    // The geometry is created while the builder is still open; the using block
                    // disposes the builder afterwards, and the returned geometry is used on its
                    // own.
                    canvasGeometry = CanvasGeometry.CreatePath(canvasPath);
                }
                return canvasGeometry;
            }
            /// <summary>
            /// Builds an axis-aligned 334 by 24 rectangle from (0,0) to (334,24). It is traced from
            /// the top-right corner down, left along the bottom, up the left side and back along
            /// the top. No fill rule is set, so the builder's default applies.
            /// </summary>
            private CanvasGeometry Geometry_8()
            {
                CanvasGeometry canvasGeometry;
                using (CanvasPathBuilder canvasPath = new CanvasPathBuilder(null))
                {
                    canvasPath.BeginFigure(new Vector2(334f, 0f));
                    canvasPath.AddLine(new Vector2(334f, 24f));
                    canvasPath.AddLine(new Vector2(0f, 24f));
                    canvasPath.AddLine(new Vector2(0f, 0f));
                    // This point repeats the start (334,0), so the closed figure's closing segment
                    // has zero length.
                    canvasPath.AddLine(new Vector2(334f, 0f));
                    canvasPath.EndFigure(CanvasFigureLoop.Closed);
                    canvasGeometry = CanvasGeometry.CreatePath(canvasPath);
                }
                return canvasGeometry;
            }
            /// <summary>
            /// Returns a new opaque black brush on every call; unlike the theme brush there is no
            /// cache, so each caller gets its own instance.
            /// </summary>
            private CompositionColorBrush ColorBrush_Black()
            {
                return _c.CreateColorBrush(Color.FromArgb(255, 0, 0, 0));
            }
            /// <summary>
            /// Returns one brush shared by all callers. Its color comes from the Color_151515 value
            /// in _themeProperties rather than a fixed color, so changing that value recolors the
            /// brush without rebuilding the shapes that use it.
            /// </summary>
            private CompositionColorBrush ThemeColor_Color_151515()
            {
                if (_themeColor_Color_151515 != null)
                {
                    return _themeColor_Color_151515;
                }
                // The field is assigned in the same statement that creates the brush, so the
                // binding below and every later call refer to this one instance.
                CompositionColorBrush _ = _themeColor_Color_151515 = _c.CreateColorBrush();
                // ColorRGB takes alpha, red, green and blue in that order, so the theme value's W
                // is alpha and X, Y, Z are the color channels. "_theme" is the name the expression
                // uses for _themeProperties.
                BindProperty(_themeColor_Color_151515, "Color", "ColorRGB(_theme.Color_151515.W,_theme.Color_151515.X,_theme.Color_151515.Y,_theme.Color_151515.Z)", "_theme", _themeProperties);
                return _;
            }
            /// <summary>
            /// Cached container whose child SpriteShape_01 is placed so the local point (1,1) lands
            /// at (5,12), the leftmost position in the row.
            /// </summary>
            private CompositionContainerShape ContainerShape_00()
            {
                // A second call returns the existing container; without this check, each call
                // would build another container and attach another SpriteShape_01.
                if (_containerShape_00 != null)
                {
                    return _containerShape_00;
                }
                // Assigning the field before the bindings means the expressions below reference
                // the cached instance, not a temporary one.
                CompositionContainerShape _ = _containerShape_00 = _c.CreateContainerShape();
                // Anchor is inserted into the container's property set before the bindings, so the
                // expressions that read my.Anchor can resolve it when they start.
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_01());
                // CenterPoint follows Anchor, so any scale or rotation on this container pivots
                // around local (1,1) instead of the origin.
                BindProperty(_containerShape_00, "CenterPoint", "my.Anchor", "my", _containerShape_00);
                // With Anchor (1,1), Offset is (5-1, 12-1) = (4,11), which maps local (1,1) to
                // (5,12). If Anchor later became (1,3), Offset would become (4,9) and the anchor
                // point would still sit at (5,12).
                BindProperty(_containerShape_00, "Offset", "Vector2(5-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_00);
                return _;
            }
            /// <summary>
            /// Same pattern, 4 units further right: Offset evaluates to (8,11), so SpriteShape_02's
            /// anchor point sits at (9,12).
            /// </summary>
            private CompositionContainerShape ContainerShape_01()
            {
                if (_containerShape_01 != null)
                {
                    return _containerShape_01;
                }
                CompositionContainerShape _ = _containerShape_01 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_02());
                BindProperty(_containerShape_01, "CenterPoint", "my.Anchor", "my", _containerShape_01);
                BindProperty(_containerShape_01, "Offset", "Vector2(9-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_01);
                return _;
            }
            /// <summary>
            /// Anchor point lands at (13,12); Offset is (13-1, 12-1) = (12,11) while Anchor stays
            /// (1,1). Holds SpriteShape_03.
            /// </summary>
            private CompositionContainerShape ContainerShape_02()
            {
                if (_containerShape_02 != null)
                {
                    return _containerShape_02;
                }
                CompositionContainerShape _ = _containerShape_02 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_03());
                BindProperty(_containerShape_02, "CenterPoint", "my.Anchor", "my", _containerShape_02);
                BindProperty(_containerShape_02, "Offset", "Vector2(13-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_02);
                return _;
            }
            /// <summary>
            /// Holds SpriteShape_04 with its anchor at (17,12); only the x term of the Offset
            /// expression differs from its neighbours.
            /// </summary>
            private CompositionContainerShape ContainerShape_03()
            {
                if (_containerShape_03 != null)
                {
                    return _containerShape_03;
                }
                CompositionContainerShape _ = _containerShape_03 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_04());
                BindProperty(_containerShape_03, "CenterPoint", "my.Anchor", "my", _containerShape_03);
                BindProperty(_containerShape_03, "Offset", "Vector2(17-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_03);
                return _;
            }
            /// <summary>
            /// Anchor at (21,12), Offset (20,11); the child is SpriteShape_05.
            /// </summary>
            private CompositionContainerShape ContainerShape_04()
            {
                if (_containerShape_04 != null)
                {
                    return _containerShape_04;
                }
                CompositionContainerShape _ = _containerShape_04 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_05());
                BindProperty(_containerShape_04, "CenterPoint", "my.Anchor", "my", _containerShape_04);
                BindProperty(_containerShape_04, "Offset", "Vector2(21-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_04);
                return _;
            }
            /// <summary>
            /// Anchor at (25,12), Offset (24,11); the child is SpriteShape_06.
            /// </summary>
            private CompositionContainerShape ContainerShape_05()
            {
                if (_containerShape_05 != null)
                {
                    return _containerShape_05;
                }
                CompositionContainerShape _ = _containerShape_05 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_06());
                BindProperty(_containerShape_05, "CenterPoint", "my.Anchor", "my", _containerShape_05);
                BindProperty(_containerShape_05, "Offset", "Vector2(25-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_05);
                return _;
            }
            /// <summary>
            /// Anchor at (29,12), Offset (28,11), child SpriteShape_07; the next container is 8
            /// units away instead of 4.
            /// </summary>
            private CompositionContainerShape ContainerShape_06()
            {
                if (_containerShape_06 != null)
                {
                    return _containerShape_06;
                }
                CompositionContainerShape _ = _containerShape_06 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_07());
                BindProperty(_containerShape_06, "CenterPoint", "my.Anchor", "my", _containerShape_06);
                BindProperty(_containerShape_06, "Offset", "Vector2(29-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_06);
                return _;
            }
            /// <summary>
            /// Anchor at (37,12), 8 units past ContainerShape_06 rather than 4. The child is
            /// SpriteShape_09, so the sprite numbering skips 08 at the same place as the wider
            /// step.
            /// </summary>
            private CompositionContainerShape ContainerShape_07()
            {
                if (_containerShape_07 != null)
                {
                    return _containerShape_07;
                }
                CompositionContainerShape _ = _containerShape_07 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_09());
                BindProperty(_containerShape_07, "CenterPoint", "my.Anchor", "my", _containerShape_07);
                BindProperty(_containerShape_07, "Offset", "Vector2(37-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_07);
                return _;
            }
            /// <summary>
            /// Back to 4-unit steps: anchor at (41,12), Offset (40,11), child SpriteShape_10.
            /// </summary>
            private CompositionContainerShape ContainerShape_08()
            {
                if (_containerShape_08 != null)
                {
                    return _containerShape_08;
                }
                CompositionContainerShape _ = _containerShape_08 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_10());
                BindProperty(_containerShape_08, "CenterPoint", "my.Anchor", "my", _containerShape_08);
                BindProperty(_containerShape_08, "Offset", "Vector2(41-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_08);
                return _;
            }
            /// <summary>
            /// Anchor at (45,12), Offset (44,11); holds SpriteShape_11.
            /// </summary>
            private CompositionContainerShape ContainerShape_09()
            {
                if (_containerShape_09 != null)
                {
                    return _containerShape_09;
                }
                CompositionContainerShape _ = _containerShape_09 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_11());
                BindProperty(_containerShape_09, "CenterPoint", "my.Anchor", "my", _containerShape_09);
                BindProperty(_containerShape_09, "Offset", "Vector2(45-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_09);
                return _;
            }
            /// <summary>
            /// Anchor at (49,12), Offset (48,11); holds SpriteShape_12.
            /// </summary>
            private CompositionContainerShape ContainerShape_10()
            {
                if (_containerShape_10 != null)
                {
                    return _containerShape_10;
                }
                CompositionContainerShape _ = _containerShape_10 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_12());
                BindProperty(_containerShape_10, "CenterPoint", "my.Anchor", "my", _containerShape_10);
                BindProperty(_containerShape_10, "Offset", "Vector2(49-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_10);
                return _;
            }
            /// <summary>
            /// Anchor at (53,12), Offset (52,11); holds SpriteShape_13.
            /// </summary>
            private CompositionContainerShape ContainerShape_11()
            {
                if (_containerShape_11 != null)
                {
                    return _containerShape_11;
                }
                CompositionContainerShape _ = _containerShape_11 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_13());
                BindProperty(_containerShape_11, "CenterPoint", "my.Anchor", "my", _containerShape_11);
                BindProperty(_containerShape_11, "Offset", "Vector2(53-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_11);
                return _;
            }
            /// <summary>
            /// Anchor at (57,12), Offset (56,11); holds SpriteShape_14.
            /// </summary>
            private CompositionContainerShape ContainerShape_12()
            {
                if (_containerShape_12 != null)
                {
                    return _containerShape_12;
                }
                CompositionContainerShape _ = _containerShape_12 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_14());
                BindProperty(_containerShape_12, "CenterPoint", "my.Anchor", "my", _containerShape_12);
                BindProperty(_containerShape_12, "Offset", "Vector2(57-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_12);
                return _;
            }
            /// <summary>
            /// Anchor at (61,12), Offset (60,11), child SpriteShape_15; the next container jumps 12
            /// units.
            /// </summary>
            private CompositionContainerShape ContainerShape_13()
            {
                if (_containerShape_13 != null)
                {
                    return _containerShape_13;
                }
                CompositionContainerShape _ = _containerShape_13 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_15());
                BindProperty(_containerShape_13, "CenterPoint", "my.Anchor", "my", _containerShape_13);
                BindProperty(_containerShape_13, "Offset", "Vector2(61-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_13);
                return _;
            }
            /// <summary>
            /// Anchor at (73,12), 12 units after ContainerShape_13. The child is SpriteShape_18, so
            /// sprite numbers 16 and 17 are skipped with the step, consistent with three 4-unit
            /// positions.
            /// </summary>
            private CompositionContainerShape ContainerShape_14()
            {
                if (_containerShape_14 != null)
                {
                    return _containerShape_14;
                }
                CompositionContainerShape _ = _containerShape_14 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_18());
                BindProperty(_containerShape_14, "CenterPoint", "my.Anchor", "my", _containerShape_14);
                BindProperty(_containerShape_14, "Offset", "Vector2(73-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_14);
                return _;
            }
            /// <summary>
            /// Anchor at (77,12), Offset (76,11); holds SpriteShape_19.
            /// </summary>
            private CompositionContainerShape ContainerShape_15()
            {
                if (_containerShape_15 != null)
                {
                    return _containerShape_15;
                }
                CompositionContainerShape _ = _containerShape_15 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_19());
                BindProperty(_containerShape_15, "CenterPoint", "my.Anchor", "my", _containerShape_15);
                BindProperty(_containerShape_15, "Offset", "Vector2(77-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_15);
                return _;
            }
            /// <summary>
            /// Anchor at (81,12), Offset (80,11); holds SpriteShape_20.
            /// </summary>
            private CompositionContainerShape ContainerShape_16()
            {
                if (_containerShape_16 != null)
                {
                    return _containerShape_16;
                }
                CompositionContainerShape _ = _containerShape_16 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_20());
                BindProperty(_containerShape_16, "CenterPoint", "my.Anchor", "my", _containerShape_16);
                BindProperty(_containerShape_16, "Offset", "Vector2(81-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_16);
                return _;
            }
            /// <summary>
            /// Anchor at (85,12), Offset (84,11); holds SpriteShape_21.
            /// </summary>
            private CompositionContainerShape ContainerShape_17()
            {
                if (_containerShape_17 != null)
                {
                    return _containerShape_17;
                }
                CompositionContainerShape _ = _containerShape_17 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_21());
                BindProperty(_containerShape_17, "CenterPoint", "my.Anchor", "my", _containerShape_17);
                BindProperty(_containerShape_17, "Offset", "Vector2(85-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_17);
                return _;
            }
            /// <summary>
            /// Anchor at (89,12), Offset (88,11); holds SpriteShape_22.
            /// </summary>
            private CompositionContainerShape ContainerShape_18()
            {
                if (_containerShape_18 != null)
                {
                    return _containerShape_18;
                }
                CompositionContainerShape _ = _containerShape_18 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_22());
                BindProperty(_containerShape_18, "CenterPoint", "my.Anchor", "my", _containerShape_18);
                BindProperty(_containerShape_18, "Offset", "Vector2(89-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_18);
                return _;
            }
            /// <summary>
            /// Anchor at (93,12), Offset (92,11); holds SpriteShape_23.
            /// </summary>
            private CompositionContainerShape ContainerShape_19()
            {
                if (_containerShape_19 != null)
                {
                    return _containerShape_19;
                }
                CompositionContainerShape _ = _containerShape_19 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_23());
                BindProperty(_containerShape_19, "CenterPoint", "my.Anchor", "my", _containerShape_19);
                BindProperty(_containerShape_19, "Offset", "Vector2(93-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_19);
                return _;
            }
            /// <summary>
            /// Anchor at (97,12), Offset (96,11), child SpriteShape_24; the next step is 8 units.
            /// </summary>
            private CompositionContainerShape ContainerShape_20()
            {
                if (_containerShape_20 != null)
                {
                    return _containerShape_20;
                }
                CompositionContainerShape _ = _containerShape_20 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_24());
                BindProperty(_containerShape_20, "CenterPoint", "my.Anchor", "my", _containerShape_20);
                BindProperty(_containerShape_20, "Offset", "Vector2(97-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_20);
                return _;
            }
            /// <summary>
            /// Anchor at (105,12), 8 units after ContainerShape_20, with SpriteShape_26 as child,
            /// so sprite 25 is skipped with the wider step.
            /// </summary>
            private CompositionContainerShape ContainerShape_21()
            {
                if (_containerShape_21 != null)
                {
                    return _containerShape_21;
                }
                CompositionContainerShape _ = _containerShape_21 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_26());
                BindProperty(_containerShape_21, "CenterPoint", "my.Anchor", "my", _containerShape_21);
                BindProperty(_containerShape_21, "Offset", "Vector2(105-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_21);
                return _;
            }
            /// <summary>
            /// Anchor at (109,12), Offset (108,11); holds SpriteShape_27.
            /// </summary>
            private CompositionContainerShape ContainerShape_22()
            {
                if (_containerShape_22 != null)
                {
                    return _containerShape_22;
                }
                CompositionContainerShape _ = _containerShape_22 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_27());
                BindProperty(_containerShape_22, "CenterPoint", "my.Anchor", "my", _containerShape_22);
                BindProperty(_containerShape_22, "Offset", "Vector2(109-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_22);
                return _;
            }
            /// <summary>
            /// Anchor at (113,12), Offset (112,11); holds SpriteShape_28.
            /// </summary>
            private CompositionContainerShape ContainerShape_23()
            {
                if (_containerShape_23 != null)
                {
                    return _containerShape_23;
                }
                CompositionContainerShape _ = _containerShape_23 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_28());
                BindProperty(_containerShape_23, "CenterPoint", "my.Anchor", "my", _containerShape_23);
                BindProperty(_containerShape_23, "Offset", "Vector2(113-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_23);
                return _;
            }
            /// <summary>
            /// Anchor at (117,12), Offset (116,11); holds SpriteShape_29.
            /// </summary>
            private CompositionContainerShape ContainerShape_24()
            {
                if (_containerShape_24 != null)
                {
                    return _containerShape_24;
                }
                CompositionContainerShape _ = _containerShape_24 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_29());
                BindProperty(_containerShape_24, "CenterPoint", "my.Anchor", "my", _containerShape_24);
                BindProperty(_containerShape_24, "Offset", "Vector2(117-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_24);
                return _;
            }
            /// <summary>
            /// Anchor at (121,12), Offset (120,11); holds SpriteShape_30.
            /// </summary>
            private CompositionContainerShape ContainerShape_25()
            {
                if (_containerShape_25 != null)
                {
                    return _containerShape_25;
                }
                CompositionContainerShape _ = _containerShape_25 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_30());
                BindProperty(_containerShape_25, "CenterPoint", "my.Anchor", "my", _containerShape_25);
                BindProperty(_containerShape_25, "Offset", "Vector2(121-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_25);
                return _;
            }
            /// <summary>
            /// Anchor at (125,12), Offset (124,11); holds SpriteShape_31.
            /// </summary>
            private CompositionContainerShape ContainerShape_26()
            {
                if (_containerShape_26 != null)
                {
                    return _containerShape_26;
                }
                CompositionContainerShape _ = _containerShape_26 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_31());
                BindProperty(_containerShape_26, "CenterPoint", "my.Anchor", "my", _containerShape_26);
                BindProperty(_containerShape_26, "Offset", "Vector2(125-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_26);
                return _;
            }
            /// <summary>
            /// Anchor at (129,12), Offset (128,11), child SpriteShape_32; the next container jumps
            /// 12 units.
            /// </summary>
            private CompositionContainerShape ContainerShape_27()
            {
                if (_containerShape_27 != null)
                {
                    return _containerShape_27;
                }
                CompositionContainerShape _ = _containerShape_27 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_32());
                BindProperty(_containerShape_27, "CenterPoint", "my.Anchor", "my", _containerShape_27);
                BindProperty(_containerShape_27, "Offset", "Vector2(129-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_27);
                return _;
            }
            /// <summary>
            /// Anchor at (141,12), 12 units after ContainerShape_27, with SpriteShape_35 as child,
            /// so sprites 33 and 34 are skipped with the step.
            /// </summary>
            private CompositionContainerShape ContainerShape_28()
            {
                if (_containerShape_28 != null)
                {
                    return _containerShape_28;
                }
                CompositionContainerShape _ = _containerShape_28 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_35());
                BindProperty(_containerShape_28, "CenterPoint", "my.Anchor", "my", _containerShape_28);
                BindProperty(_containerShape_28, "Offset", "Vector2(141-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_28);
                return _;
            }
            /// <summary>
            /// Anchor at (145,12), Offset (144,11); holds SpriteShape_36.
            /// </summary>
            private CompositionContainerShape ContainerShape_29()
            {
                if (_containerShape_29 != null)
                {
                    return _containerShape_29;
                }
                CompositionContainerShape _ = _containerShape_29 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_36());
                BindProperty(_containerShape_29, "CenterPoint", "my.Anchor", "my", _containerShape_29);
                BindProperty(_containerShape_29, "Offset", "Vector2(145-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_29);
                return _;
            }
            /// <summary>
            /// Anchor at (149,12), Offset (148,11); holds SpriteShape_37.
            /// </summary>
            private CompositionContainerShape ContainerShape_30()
            {
                if (_containerShape_30 != null)
                {
                    return _containerShape_30;
                }
                CompositionContainerShape _ = _containerShape_30 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_37());
                BindProperty(_containerShape_30, "CenterPoint", "my.Anchor", "my", _containerShape_30);
                BindProperty(_containerShape_30, "Offset", "Vector2(149-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_30);
                return _;
            }
            /// <summary>
            /// Rightmost container in the row, anchoring SpriteShape_38 at (153,12).
            /// </summary>
            private CompositionContainerShape ContainerShape_31()
            {
                if (_containerShape_31 != null)
                {
                    return _containerShape_31;
                }
                CompositionContainerShape _ = _containerShape_31 = _c.CreateContainerShape();
                _.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _.Shapes.Add(SpriteShape_38());
                // As in every container here, the pivot follows Anchor, so moving Anchor moves the
                // pivot and the offset together.
                BindProperty(_containerShape_31, "CenterPoint", "my.Anchor", "my", _containerShape_31);
                // With Anchor (1,1), Offset evaluates to (152,11), keeping local (1,1) at x 153
                // and y 12.
                BindProperty(_containerShape_31, "Offset", "Vector2(153-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_31);
                return _;
            }
        }
    }
}
