/*
 * Builds a Word drawing element that floats one embedded picture in a document, driven by settings
 * placed on the instance before `Create` is called. The static helpers scale the fixed base size
 * by a ratio and turn a file extension into an image part type. `RelationShipId` must already name
 * the image's relationship, because `Create` writes it into the blip that points at the picture
 * data. `Create` reads the size, position, wrap and name settings and assembles the anchor,
 * position, extent, graphic and picture elements into a new `Drawing` on each call.
 */
using Symerix;
using BraleLio;
using DocumentFormat.OpenXml;
using DoD = DocumentFormat.OpenXml.Drawing;
using DOW = DocumentFormat.OpenXml.Wordprocessing;
using DO = DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DPC = DocumentFormat.OpenXml.Drawing.Pictures;
using DD = DocumentFormat.OpenXml.Drawing;
using System;
using System.IO;

namespace BraleLio
{
	public class FactoryDrawing
	{
		public static readonly Int64Value SIZE_A4_WIDTH = 5400000L;
		public static readonly Int64Value SIZE_A4_HEIGHT = 8230000L;

		/// <summary>
		/// Multiplies the base width by par and truncates to whole units. For par 0.5 this gives
		/// 5400000 * 0.5 = 2700000, and the height helper gives 4115000 for the same ratio. No
		/// range check is made, so ratios below zero or above one pass straight through.
		/// </summary>
		public static Int64 WidthRatioByA4(Double par) { return (Int64)((Int64)SIZE_A4_WIDTH * par); }
		public static Int64 HeightRatioByA4(Double par) { return (Int64)((Int64)SIZE_A4_HEIGHT * par); }

		public static PartTypeInfo IdentifyImageType(String filepath)
		{
			// The extension loses its dot and is upper-cased, so "photo.Jpeg" becomes "JPEG" and
			// maps to `Jpeg`. A path with no extension yields an empty string and reaches the
			// default throw, as does any unlisted type.
			String ext = Path.GetExtension(filepath).TrimStart('.').ToUpper();
			switch (ext)
			{
				case "BMP": return ImagePartType.Bmp;
				case "GIF": return ImagePartType.Gif;
				case "PNG": return ImagePartType.Png;
				case "TIFF": return ImagePartType.Tiff;
				case "TIF": return ImagePartType.Tif;
				case "ICO": return ImagePartType.Icon;
				case "JPG":
				case "JPEG": return ImagePartType.Jpeg;
				case "JP2": return ImagePartType.Jp2;
				case "EMF": return ImagePartType.Emf;
				case "WMF": return ImagePartType.Wmf;
				case "SVG": return ImagePartType.Svg;
				default: throw new Exception("BraleLio.FactoryDrawing.IdentifyImageType:未対応の画像ファイルの拡張子");
			}
		}

		/// <summary>
		/// This value is written into the blip's `Embed` attribute. The getters here are private,
		/// so outside code can only set these values and `Create` is their reader.
		/// </summary>
		public String RelationShipId { private get; set; } = "";
		/// <summary>
		/// `Width` and `Height` feed both the anchor extent and the picture's transform extents,
		/// which keeps the frame and the picture the same size.
		/// </summary>
		public Int64 Width { private get; set; } = 1000;
		public Int64 Height { private get; set; } = 1000;
		public Int64 Left { private get; set; }
		public Int64 Top { private get; set; }
		/// <summary>
		/// The setter keeps only the file name, so "images/logo.png" is stored as "logo.png".
		/// `Create` writes that name into both the document properties and the picture properties.
		/// </summary>
		public String Filename
		{
			get { return m_Filename; }
			set { m_Filename = Path.GetFileName(value); }
		}

		/// <summary>
		/// `Left` and `Top` become offsets measured from these reference frames: the column
		/// horizontally and the paragraph vertically, unless changed.
		/// </summary>
		public DW.HorizontalRelativePositionValues OffsetH { get; set; } = DW.HorizontalRelativePositionValues.Column;
		public DW.VerticalRelativePositionValues OffsetV { get; set; } = DW.VerticalRelativePositionValues.Paragraph;
		public EWrap Wrap { get; set; }

		public String m_Filename = String.Empty;

		public DOW.Drawing Create()
		{
			//GraphicData
			DOW.Drawing dowDrawing = new DOW.Drawing();
			// The anchor sets `BehindDoc` to true with zero distances on every side, and allows
			// overlap and layout inside table cells. `EditId` and `AnchorId` are fixed strings, so
			// every drawing from this class carries the same values.
			DW.Anchor anchor = new DW.Anchor()
			{
				DistanceFromTop = 0U,
				DistanceFromBottom = 0U,
				DistanceFromLeft = 0U,
				DistanceFromRight = 0U,
				SimplePos = false,
				/*相対的縦位置*/
				RelativeHeight = 0U,
				/*テキスト背面*/
				BehindDoc = true,
				Locked = false,
				LayoutInCell = true,
				AllowOverlap = true,
				EditId = "44CEF5E4",
				AnchorId = "44803ED1"
			};

			DW.SimplePosition simplepos = new DW.SimplePosition();
			simplepos.X = 0;
			simplepos.Y = 0;

			DW.HorizontalPosition horizontalPosition = new DW.HorizontalPosition()
			{
				RelativeFrom = OffsetH,
			};
			/*offsetX*/
			horizontalPosition.Append(new DW.PositionOffset(Left.ToString()));
			/*offsetY*/
			DW.VerticalPosition verticalPosition = new DW.VerticalPosition()
			{
				RelativeFrom = this.OffsetV,
			};
			verticalPosition.Append(new DW.PositionOffset(Top.ToString()));

			//Width*Height
			DW.Extent extent = new DW.Extent()
			{
				Cx = Width,
				Cy = Height
			};
			//default
			DW.EffectExtent effectExtent = new DW.EffectExtent()
			{
				LeftEdge = 0L,
				TopEdge = 0L,
				RightEdge = 0L,
				BottomEdge = 0L
			};
			// The document property id 1 and picture id 0 are constants, so several drawings built
			// here share them.
			DW.DocProperties docProperties = new DW.DocProperties()
			{ Id = (UInt32Value)1U, Name = Filename };
			DoD.Graphic graphic = new DoD.Graphic();
			DoD.GraphicData graphicData = new DoD.GraphicData()
			{ Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" };
			DPC.Picture picture = new DPC.Picture();
			DPC.NonVisualPictureProperties nonVisualPictureProperties = new DPC.NonVisualPictureProperties();
			nonVisualPictureProperties.Append(new DPC.NonVisualDrawingProperties()
			{ Id = (UInt32Value)0U, Name = Filename });
			nonVisualPictureProperties.Append(new DPC.NonVisualPictureDrawingProperties());
			DPC.BlipFill blipFill = new DPC.BlipFill();
			DoD.Blip blip = new DoD.Blip()
			{
				Embed = RelationShipId,
				CompressionState = DD.BlipCompressionValues.Print
			};
			blipFill.Append(blip);
			DoD.Stretch stretch = new DoD.Stretch();
			stretch.Append(new DoD.FillRectangle());
			blipFill.Append(stretch);

			DPC.ShapeProperties shapeProperties = new DPC.ShapeProperties();
			DoD.Transform2D transform2D = new DoD.Transform2D();
			transform2D.Append(new DoD.Offset() { X = 0L, Y = 0L });
			transform2D.Append(new DoD.Extents() { Cx = Width, Cy = Height });
			DoD.PresetGeometry presetGeometry = new DoD.PresetGeometry()
			{ Preset = DoD.ShapeTypeValues.Rectangle };
			presetGeometry.Append(new DoD.AdjustValueList());

			shapeProperties.Append(transform2D);
			shapeProperties.Append(presetGeometry);

			picture.Append(nonVisualPictureProperties);
			picture.Append(blipFill);
			picture.Append(shapeProperties);

			graphicData.Append(picture);
			graphic.Append(graphicData);

			// The children are appended in the sequence the anchor schema requires: simple
			// position, horizontal and vertical position, extent, effect extent, wrap, document
			// properties, then graphic. Reordering these appends can produce a document that Word
			// rejects.
			anchor.Append(simplepos);
			anchor.Append(horizontalPosition);
			anchor.Append(verticalPosition);
			anchor.Append(extent);
			anchor.Append(effectExtent);
			// Any `Wrap` value other than the three listed appends no wrap element at all.
			switch (Wrap)
			{
				case EWrap.None: anchor.Append(new DW.WrapNone()); break;
				case EWrap.Square: anchor.Append(new DW.WrapSquare() { WrapText = DW.WrapTextValues.BothSides }); break;
				case EWrap.TopBottom: anchor.Append(new DW.WrapTopBottom()); break;
				default: break;
			}
			anchor.Append(docProperties);
			anchor.Append(graphic);

			dowDrawing.Append(anchor);
			return dowDrawing;
		}

	}
}
