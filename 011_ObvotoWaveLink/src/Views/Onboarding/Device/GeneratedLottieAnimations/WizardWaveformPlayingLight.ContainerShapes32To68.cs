/*
 * Builds a horizontal row of 37 container shapes for the animated visual. Each one wraps a single
 * sprite shape and is placed at y = 12, at x positions from 157 to 329 in steps of four, with some
 * of those positions not used here. Each method creates its shape on the first call, stores it in
 * a matching field, and returns that same instance on later calls. Each shape keeps an Anchor of
 * (1, 1) in its property set. Two bindings then derive CenterPoint from that anchor and Offset
 * from the target position minus the anchor, so the anchor point lands exactly on the target.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml.Hosting;
using System.Numerics;
namespace Obvoto.WaveLink.Views.Onboarding.Device.GeneratedLottieAnimations
{
    internal sealed partial class WizardWaveformPlayingLight : IAnimatedVisualSource, IAnimatedVisualSource2
    {
        private sealed partial class WizardWaveformPlayingLight_AnimatedVisual : IAnimatedVisual, IDisposable, IAnimatedVisual2
        {
            /// <summary>
            /// Lazily builds the shape whose anchor sits at (157, 12), the leftmost position in
            /// this row. Every following method repeats this pattern with a different field, child
            /// sprite and x coordinate.
            /// </summary>
            CompositionContainerShape ContainerShape_32()
            {
                // A non-null field means the shape was already built. The existing instance is
                // returned, and no second child or second pair of bindings is created.
                if (_containerShape_32 != null)
                {
                    return _containerShape_32;
                }
                // The field is assigned in the same statement as creation, before the child sprite
                // is built. Any call back into this method during construction therefore returns
                // this instance instead of starting another.
                var _result = _containerShape_32 = _c.CreateContainerShape();
                // Anchor has to be in the property set before the bindings below, because both
                // expressions read my.Anchor from this same shape. With (1, 1), the anchor sits
                // one unit right and one unit down from the shape's local origin.
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                // SpriteShape_39 supplies the only child. This container adds only placement
                // around it.
                _result.Shapes.Add(this.SpriteShape_39());
                // The last argument is the object that the expression name my refers to, here the
                // shape itself. CenterPoint therefore equals Anchor, (1, 1), and scaling or
                // rotation of this container pivots around that point.
                BindProperty(_containerShape_32, "CenterPoint", "my.Anchor", "my", _containerShape_32);
                // Offset is the target minus the anchor. With Anchor (1, 1) this evaluates to (157
                // - 1, 12 - 1) = (156, 11), which puts the anchor point, and with it the pivot, at
                // (157, 12).
                BindProperty(_containerShape_32, "Offset", "Vector2(157-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_32);
                // Returns the object now held in the field, so the first call and every later call
                // yield the same instance.
                return _result;
            }
            /// <summary>
            /// Same construction as the shape at x = 157, shifted four units right. The target is
            /// (161, 12), so with Anchor (1, 1) the Offset expression yields (160, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_33()
            {
                if (_containerShape_33 != null)
                {
                    return _containerShape_33;
                }
                var _result = _containerShape_33 = _c.CreateContainerShape();
                // Every shape in this row inserts the same (1, 1) anchor, so its Offset is always
                // its target minus one on each axis.
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_40());
                BindProperty(_containerShape_33, "CenterPoint", "my.Anchor", "my", _containerShape_33);
                BindProperty(_containerShape_33, "Offset", "Vector2(161-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_33);
                return _result;
            }
            /// <summary>
            /// Target (165, 12), Offset (164, 11). The child comes from SpriteShape_41, keeping
            /// container and sprite numbers seven apart, as in the two shapes before it.
            /// </summary>
            CompositionContainerShape ContainerShape_34()
            {
                if (_containerShape_34 != null)
                {
                    return _containerShape_34;
                }
                var _result = _containerShape_34 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_41());
                // The field and _result refer to the same object at this point, so binding through
                // the field targets the shape just created.
                BindProperty(_containerShape_34, "CenterPoint", "my.Anchor", "my", _containerShape_34);
                BindProperty(_containerShape_34, "Offset", "Vector2(165-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_34);
                return _result;
            }
            /// <summary>
            /// The target jumps from 165 to 173, leaving 169 unused here, and the sprite index
            /// jumps from 41 to 43 in step. Offset evaluates to (172, 11) with the (1, 1) anchor.
            /// </summary>
            CompositionContainerShape ContainerShape_35()
            {
                if (_containerShape_35 != null)
                {
                    return _containerShape_35;
                }
                var _result = _containerShape_35 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_43());
                BindProperty(_containerShape_35, "CenterPoint", "my.Anchor", "my", _containerShape_35);
                BindProperty(_containerShape_35, "Offset", "Vector2(173-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_35);
                return _result;
            }
            /// <summary>
            /// Target (177, 12), Offset (176, 11). From here on, container and sprite numbers
            /// differ by eight until the next gap.
            /// </summary>
            CompositionContainerShape ContainerShape_36()
            {
                if (_containerShape_36 != null)
                {
                    return _containerShape_36;
                }
                var _result = _containerShape_36 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_44());
                // Neither binding reads the property the other sets; both read only Anchor, so
                // their order relative to each other does not change the result.
                BindProperty(_containerShape_36, "CenterPoint", "my.Anchor", "my", _containerShape_36);
                BindProperty(_containerShape_36, "Offset", "Vector2(177-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_36);
                return _result;
            }
            /// <summary>
            /// Target (181, 12), child SpriteShape_45, Offset (180, 11). The y component is 12 for
            /// every shape in this row, so only x tells them apart.
            /// </summary>
            CompositionContainerShape ContainerShape_37()
            {
                if (_containerShape_37 != null)
                {
                    return _containerShape_37;
                }
                var _result = _containerShape_37 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_45());
                BindProperty(_containerShape_37, "CenterPoint", "my.Anchor", "my", _containerShape_37);
                BindProperty(_containerShape_37, "Offset", "Vector2(181-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_37);
                return _result;
            }
            /// <summary>
            /// Target (185, 12), Offset (184, 11). Its single child is added once, when the shape
            /// is first built, and never again on cached returns.
            /// </summary>
            CompositionContainerShape ContainerShape_38()
            {
                if (_containerShape_38 != null)
                {
                    return _containerShape_38;
                }
                var _result = _containerShape_38 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                // Shapes.Add appends, and it runs only on the first build, so the container ends
                // up holding exactly this one sprite.
                _result.Shapes.Add(this.SpriteShape_46());
                BindProperty(_containerShape_38, "CenterPoint", "my.Anchor", "my", _containerShape_38);
                BindProperty(_containerShape_38, "Offset", "Vector2(185-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_38);
                return _result;
            }
            /// <summary>
            /// Target (189, 12), child SpriteShape_47, Offset (188, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_39()
            {
                if (_containerShape_39 != null)
                {
                    return _containerShape_39;
                }
                var _result = _containerShape_39 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_47());
                BindProperty(_containerShape_39, "CenterPoint", "my.Anchor", "my", _containerShape_39);
                BindProperty(_containerShape_39, "Offset", "Vector2(189-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_39);
                return _result;
            }
            /// <summary>
            /// Target (193, 12), Offset (192, 11). Any transform applied to this shape pivots on
            /// the same point that Offset places at x = 193.
            /// </summary>
            CompositionContainerShape ContainerShape_40()
            {
                if (_containerShape_40 != null)
                {
                    return _containerShape_40;
                }
                var _result = _containerShape_40 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_48());
                BindProperty(_containerShape_40, "CenterPoint", "my.Anchor", "my", _containerShape_40);
                BindProperty(_containerShape_40, "Offset", "Vector2(193-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_40);
                return _result;
            }
            /// <summary>
            /// Target (197, 12), Offset (196, 11). Its sprite is SpriteShape_49, the last one
            /// before the next skipped position.
            /// </summary>
            CompositionContainerShape ContainerShape_41()
            {
                if (_containerShape_41 != null)
                {
                    return _containerShape_41;
                }
                var _result = _containerShape_41 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_49());
                BindProperty(_containerShape_41, "CenterPoint", "my.Anchor", "my", _containerShape_41);
                BindProperty(_containerShape_41, "Offset", "Vector2(197-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_41);
                return _result;
            }
            /// <summary>
            /// The target jumps from 197 to 205, leaving 201 unused here, while the sprite index
            /// skips 50 and goes to 51. Offset evaluates to (204, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_42()
            {
                if (_containerShape_42 != null)
                {
                    return _containerShape_42;
                }
                var _result = _containerShape_42 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_51());
                // The x literal is the only value that differs between these bindings across the
                // row. Editing it moves this shape without touching its child.
                BindProperty(_containerShape_42, "CenterPoint", "my.Anchor", "my", _containerShape_42);
                BindProperty(_containerShape_42, "Offset", "Vector2(205-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_42);
                return _result;
            }
            /// <summary>
            /// Target (209, 12), Offset (208, 11), child SpriteShape_52.
            /// </summary>
            CompositionContainerShape ContainerShape_43()
            {
                if (_containerShape_43 != null)
                {
                    return _containerShape_43;
                }
                var _result = _containerShape_43 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_52());
                BindProperty(_containerShape_43, "CenterPoint", "my.Anchor", "my", _containerShape_43);
                BindProperty(_containerShape_43, "Offset", "Vector2(209-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_43);
                return _result;
            }
            /// <summary>
            /// Target (213, 12), Offset (212, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_44()
            {
                if (_containerShape_44 != null)
                {
                    return _containerShape_44;
                }
                var _result = _containerShape_44 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_53());
                BindProperty(_containerShape_44, "CenterPoint", "my.Anchor", "my", _containerShape_44);
                BindProperty(_containerShape_44, "Offset", "Vector2(213-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_44);
                return _result;
            }
            /// <summary>
            /// Target (217, 12), Offset (216, 11). After the two gaps before it, container and
            /// sprite numbers now differ by nine (45 and 54).
            /// </summary>
            CompositionContainerShape ContainerShape_45()
            {
                if (_containerShape_45 != null)
                {
                    return _containerShape_45;
                }
                var _result = _containerShape_45 = _c.CreateContainerShape();
                // Changing this anchor would move the pivot within the shape, but not where the
                // anchor lands, because Offset subtracts the same value. An anchor of (2, 2) would
                // give Offset (215, 10) and still place the anchor at (217, 12).
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_54());
                BindProperty(_containerShape_45, "CenterPoint", "my.Anchor", "my", _containerShape_45);
                BindProperty(_containerShape_45, "Offset", "Vector2(217-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_45);
                return _result;
            }
            /// <summary>
            /// Target (221, 12), Offset (220, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_46()
            {
                if (_containerShape_46 != null)
                {
                    return _containerShape_46;
                }
                var _result = _containerShape_46 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_55());
                BindProperty(_containerShape_46, "CenterPoint", "my.Anchor", "my", _containerShape_46);
                BindProperty(_containerShape_46, "Offset", "Vector2(221-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_46);
                return _result;
            }
            /// <summary>
            /// Target (225, 12), Offset (224, 11), child SpriteShape_56.
            /// </summary>
            CompositionContainerShape ContainerShape_47()
            {
                if (_containerShape_47 != null)
                {
                    return _containerShape_47;
                }
                var _result = _containerShape_47 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_56());
                BindProperty(_containerShape_47, "CenterPoint", "my.Anchor", "my", _containerShape_47);
                BindProperty(_containerShape_47, "Offset", "Vector2(225-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_47);
                return _result;
            }
            /// <summary>
            /// Target (229, 12), Offset (228, 11). The next shape skips position 233.
            /// </summary>
            CompositionContainerShape ContainerShape_48()
            {
                if (_containerShape_48 != null)
                {
                    return _containerShape_48;
                }
                var _result = _containerShape_48 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_57());
                BindProperty(_containerShape_48, "CenterPoint", "my.Anchor", "my", _containerShape_48);
                BindProperty(_containerShape_48, "Offset", "Vector2(229-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_48);
                return _result;
            }
            /// <summary>
            /// Target (237, 12) after skipping 233, and the sprite index skips 58 to reach 59.
            /// Offset evaluates to (236, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_49()
            {
                if (_containerShape_49 != null)
                {
                    return _containerShape_49;
                }
                var _result = _containerShape_49 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_59());
                BindProperty(_containerShape_49, "CenterPoint", "my.Anchor", "my", _containerShape_49);
                // The expression is written against my.Anchor rather than fixed numbers, so the
                // horizontal result here is 237 - 1 = 236 only while Anchor stays (1, 1).
                BindProperty(_containerShape_49, "Offset", "Vector2(237-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_49);
                return _result;
            }
            /// <summary>
            /// Target (241, 12), Offset (240, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_50()
            {
                if (_containerShape_50 != null)
                {
                    return _containerShape_50;
                }
                var _result = _containerShape_50 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_60());
                BindProperty(_containerShape_50, "CenterPoint", "my.Anchor", "my", _containerShape_50);
                BindProperty(_containerShape_50, "Offset", "Vector2(241-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_50);
                return _result;
            }
            /// <summary>
            /// Target (245, 12), Offset (244, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_51()
            {
                if (_containerShape_51 != null)
                {
                    return _containerShape_51;
                }
                var _result = _containerShape_51 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_61());
                BindProperty(_containerShape_51, "CenterPoint", "my.Anchor", "my", _containerShape_51);
                BindProperty(_containerShape_51, "Offset", "Vector2(245-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_51);
                return _result;
            }
            /// <summary>
            /// Target (249, 12), Offset (248, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_52()
            {
                if (_containerShape_52 != null)
                {
                    return _containerShape_52;
                }
                var _result = _containerShape_52 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_62());
                BindProperty(_containerShape_52, "CenterPoint", "my.Anchor", "my", _containerShape_52);
                BindProperty(_containerShape_52, "Offset", "Vector2(249-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_52);
                return _result;
            }
            /// <summary>
            /// Target (253, 12), Offset (252, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_53()
            {
                if (_containerShape_53 != null)
                {
                    return _containerShape_53;
                }
                var _result = _containerShape_53 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_63());
                BindProperty(_containerShape_53, "CenterPoint", "my.Anchor", "my", _containerShape_53);
                BindProperty(_containerShape_53, "Offset", "Vector2(253-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_53);
                return _result;
            }
            /// <summary>
            /// Target (257, 12), Offset (256, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_54()
            {
                if (_containerShape_54 != null)
                {
                    return _containerShape_54;
                }
                var _result = _containerShape_54 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_64());
                BindProperty(_containerShape_54, "CenterPoint", "my.Anchor", "my", _containerShape_54);
                BindProperty(_containerShape_54, "Offset", "Vector2(257-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_54);
                return _result;
            }
            /// <summary>
            /// Target (261, 12), Offset (260, 11), child SpriteShape_65. The following shape leaves
            /// the widest gap in this row.
            /// </summary>
            CompositionContainerShape ContainerShape_55()
            {
                if (_containerShape_55 != null)
                {
                    return _containerShape_55;
                }
                var _result = _containerShape_55 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_65());
                BindProperty(_containerShape_55, "CenterPoint", "my.Anchor", "my", _containerShape_55);
                BindProperty(_containerShape_55, "Offset", "Vector2(261-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_55);
                return _result;
            }
            /// <summary>
            /// The target jumps from 261 to 273, skipping both 265 and 269, and the sprite index
            /// jumps from 65 to 68 to match. Offset evaluates to (272, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_56()
            {
                if (_containerShape_56 != null)
                {
                    return _containerShape_56;
                }
                var _result = _containerShape_56 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_68());
                BindProperty(_containerShape_56, "CenterPoint", "my.Anchor", "my", _containerShape_56);
                BindProperty(_containerShape_56, "Offset", "Vector2(273-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_56);
                return _result;
            }
            /// <summary>
            /// Target (277, 12), Offset (276, 11). From here, container and sprite numbers differ
            /// by twelve until the next gap.
            /// </summary>
            CompositionContainerShape ContainerShape_57()
            {
                if (_containerShape_57 != null)
                {
                    return _containerShape_57;
                }
                var _result = _containerShape_57 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_69());
                BindProperty(_containerShape_57, "CenterPoint", "my.Anchor", "my", _containerShape_57);
                BindProperty(_containerShape_57, "Offset", "Vector2(277-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_57);
                return _result;
            }
            /// <summary>
            /// Target (281, 12), Offset (280, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_58()
            {
                if (_containerShape_58 != null)
                {
                    return _containerShape_58;
                }
                var _result = _containerShape_58 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_70());
                BindProperty(_containerShape_58, "CenterPoint", "my.Anchor", "my", _containerShape_58);
                BindProperty(_containerShape_58, "Offset", "Vector2(281-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_58);
                return _result;
            }
            /// <summary>
            /// Target (285, 12), Offset (284, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_59()
            {
                if (_containerShape_59 != null)
                {
                    return _containerShape_59;
                }
                var _result = _containerShape_59 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_71());
                BindProperty(_containerShape_59, "CenterPoint", "my.Anchor", "my", _containerShape_59);
                BindProperty(_containerShape_59, "Offset", "Vector2(285-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_59);
                return _result;
            }
            /// <summary>
            /// Target (289, 12), Offset (288, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_60()
            {
                if (_containerShape_60 != null)
                {
                    return _containerShape_60;
                }
                var _result = _containerShape_60 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_72());
                BindProperty(_containerShape_60, "CenterPoint", "my.Anchor", "my", _containerShape_60);
                BindProperty(_containerShape_60, "Offset", "Vector2(289-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_60);
                return _result;
            }
            /// <summary>
            /// Target (293, 12), Offset (292, 11), child SpriteShape_73.
            /// </summary>
            CompositionContainerShape ContainerShape_61()
            {
                if (_containerShape_61 != null)
                {
                    return _containerShape_61;
                }
                var _result = _containerShape_61 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_73());
                BindProperty(_containerShape_61, "CenterPoint", "my.Anchor", "my", _containerShape_61);
                BindProperty(_containerShape_61, "Offset", "Vector2(293-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_61);
                return _result;
            }
            /// <summary>
            /// Target (297, 12), Offset (296, 11). The next shape skips position 301.
            /// </summary>
            CompositionContainerShape ContainerShape_62()
            {
                if (_containerShape_62 != null)
                {
                    return _containerShape_62;
                }
                var _result = _containerShape_62 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_74());
                BindProperty(_containerShape_62, "CenterPoint", "my.Anchor", "my", _containerShape_62);
                BindProperty(_containerShape_62, "Offset", "Vector2(297-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_62);
                return _result;
            }
            /// <summary>
            /// Target (305, 12) after skipping 301, with sprite index 75 skipped as well. Offset
            /// evaluates to (304, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_63()
            {
                if (_containerShape_63 != null)
                {
                    return _containerShape_63;
                }
                var _result = _containerShape_63 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_76());
                BindProperty(_containerShape_63, "CenterPoint", "my.Anchor", "my", _containerShape_63);
                BindProperty(_containerShape_63, "Offset", "Vector2(305-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_63);
                return _result;
            }
            /// <summary>
            /// Target (313, 12), skipping 309 and sprite index 77. Offset evaluates to (312, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_64()
            {
                if (_containerShape_64 != null)
                {
                    return _containerShape_64;
                }
                var _result = _containerShape_64 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_78());
                BindProperty(_containerShape_64, "CenterPoint", "my.Anchor", "my", _containerShape_64);
                BindProperty(_containerShape_64, "Offset", "Vector2(313-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_64);
                return _result;
            }
            /// <summary>
            /// Target (317, 12), Offset (316, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_65()
            {
                if (_containerShape_65 != null)
                {
                    return _containerShape_65;
                }
                var _result = _containerShape_65 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_79());
                BindProperty(_containerShape_65, "CenterPoint", "my.Anchor", "my", _containerShape_65);
                BindProperty(_containerShape_65, "Offset", "Vector2(317-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_65);
                return _result;
            }
            /// <summary>
            /// Target (321, 12), Offset (320, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_66()
            {
                if (_containerShape_66 != null)
                {
                    return _containerShape_66;
                }
                var _result = _containerShape_66 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_80());
                BindProperty(_containerShape_66, "CenterPoint", "my.Anchor", "my", _containerShape_66);
                BindProperty(_containerShape_66, "Offset", "Vector2(321-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_66);
                return _result;
            }
            /// <summary>
            /// Target (325, 12), Offset (324, 11).
            /// </summary>
            CompositionContainerShape ContainerShape_67()
            {
                if (_containerShape_67 != null)
                {
                    return _containerShape_67;
                }
                var _result = _containerShape_67 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_81());
                BindProperty(_containerShape_67, "CenterPoint", "my.Anchor", "my", _containerShape_67);
                BindProperty(_containerShape_67, "Offset", "Vector2(325-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_67);
                return _result;
            }
            /// <summary>
            /// Target (329, 12), the rightmost position in this row. Offset (328, 11), child
            /// SpriteShape_82.
            /// </summary>
            CompositionContainerShape ContainerShape_68()
            {
                if (_containerShape_68 != null)
                {
                    return _containerShape_68;
                }
                var _result = _containerShape_68 = _c.CreateContainerShape();
                _result.Properties.InsertVector2("Anchor", new Vector2(1f, 1f));
                _result.Shapes.Add(this.SpriteShape_82());
                BindProperty(_containerShape_68, "CenterPoint", "my.Anchor", "my", _containerShape_68);
                // As in every shape here, the anchor ends up at the target whatever value Anchor
                // holds, because the same value is subtracted in Offset and reused as CenterPoint.
                BindProperty(_containerShape_68, "Offset", "Vector2(329-my.Anchor.X,12-my.Anchor.Y)", "my", _containerShape_68);
                return _result;
            }
        }
    }
}
