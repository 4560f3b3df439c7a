/*
 * Wraps a netDxf DxfDocument as a drawable picture. Construction and Load both go through
 * SetupDocument, which resets settings, can turn splines into polylines, wraps each DXF layer in a
 * Layer and gives each entity to the layer whose name matches. The drawing methods build a netDxf
 * entity and pass it to WriteEntity, which stamps the current Pen on it, adds it to the DXF and
 * imports it into the matching wrapper layer so it shows at once. Draw walks the layers from last
 * to first, and Save writes the DXF back out. Load resets everything Clear touches but keeps
 * ConvertPrecisionSplineToPolyline and FlagImport, which steer the import.
 */
using System;
using System.Drawing;

namespace Symerix.Cad {
	/// <summary>
	/// CADドキュメント
	/// </summary>
	public class Document : Symerix.Draw.IPicture {
		/// <summary>
		/// Null after Clear until SetupDocument assigns one; PdSize, PdMode, IsValid, Save and
		/// WriteEntity all check it first.
		/// </summary>
		private netDxf.DxfDocument _dxf = null;
		/// <summary>
		/// Backing field for Background; only the setter writes it, and only for Black or White.
		/// </summary>
		private Symerix.Draw.EBackground _background;

		public Symerix.Draw.Color ForeColor { get; private set; }						//前景色
		public Symerix.Draw.Color BackColor { get; private set; }						//背景色
		public float Dpi { get; set;}												//1インチあたりのピクセル数
		public float OmitTextHeight { get; set; }                                   //指定ピクセル以下のテキストは描かない
		public netDxf.Lineweight DefaultLineWeight { get; private set; }			//既定の線幅
		public int ConvertPrecisionSplineToPolyline { get; set; }                   //スプラインをポリラインに制度を上げて変換する回数
		public ColorAry Colors { get; private set; } = new ColorAry();				//色一覧(7は逆指定用として追加)
		public LayerAry Layers = new LayerAry();									//レイヤー
		public netDxf.Tables.Linetype DefaultLineType { get; private set; } = new netDxf.Tables.Linetype("Continuous");	//既定の線種
		/// <summary>
		/// Starts at 16, but the constructor's Clear sets it to 5, and that is the value in effect
		/// after construction and after every Load.
		/// </summary>
		public int InterpolationNum { get; private set; } = 16;                     //補間の制度　1/countで補間し多角形で表示
		/// <summary>
		/// Tested with the numeric netDxf entity type in EntityCollectioncs.Import to decide which
		/// entities get wrapped; Clear does not reset it.
		/// </summary>
		public Binary FlagImport = Binary.AllOn;									//読み込むファイル種別
		/// <summary>
		/// Copied onto every entity WriteEntity adds; Clear replaces it with a fresh Pen whose
		/// empty LayerName makes those writes skip.
		/// </summary>
		public Pen Pen { get; set; } = new Pen();									//描く際の線幅、線種　レイヤーなど
        
        //--------------------------------
        // 既定値
        //--------------------------------
        public Document() {
			// Clear runs twice here, once directly and once inside SetupDocument; the result is an
			// empty but valid DxfDocument, so IsValid is true and the drawing methods can write
			// straight away.
			Clear();
			SetupDocument(new netDxf.DxfDocument());
		}

		/// <summary>
		/// Passes through to the DXF point display size; reads 0.0 and ignores writes while no
		/// document is held.
		/// </summary>
		public double PdSize {
			get {
				if (_dxf == null) { return 0.0; }
				return _dxf.DrawingVariables.PdSize;
			}
			set {
				if (_dxf == null) { return; }
				_dxf.DrawingVariables.PdSize = value;
			}
		}

		/// <summary>
		/// Passes through to the DXF point display shape; reads Empty and ignores writes while no
		/// document is held.
		/// </summary>
		public netDxf.Header.PointShape PdMode {
			get {
				if (_dxf == null) { return netDxf.Header.PointShape.Empty; }
				return _dxf.DrawingVariables.PdMode;
			}
			set {
				if (_dxf == null) { return; }
				_dxf.DrawingVariables.PdMode = value;
			}
		}

		/// <summary>
		/// 図面が読み込まれていればtrue
		/// </summary>
		public bool IsValid {
			get {
				return _dxf != null;
			}
		}

		/// <summary>
		/// Exposes the live netDxf object; entities added through it directly get no wrapper in
		/// Layers until the document is set up again.
		/// </summary>
		public netDxf.DxfDocument DxfDocument {
			get {
				return _dxf;
			}
		}

		/// <summary>
		/// 図面の囲む範囲
		/// </summary>
		public Range2D Bounds {
			get {
				// Unions only the visible layers; when none has bounds LayerAry returns a default
				// Range2D, so this never gives null.
				return Layers.Bounds;
			}
		}

		/// <summary>
		/// 図面をクリア
		/// </summary>
		public void Clear() {
			// Dropping _dxf makes IsValid false; ConvertPrecisionSplineToPolyline and FlagImport
			// are left as they are.
			_dxf = null;
			Layers.Clear();
			// Goes through the setter, which also sets ForeColor, BackColor and Colors[7].
			Background = Symerix.Draw.EBackground.White;
			Dpi = 96.0f;
			OmitTextHeight = 7.0f;
			DefaultLineWeight = netDxf.Lineweight.W0;
			DefaultLineType = new netDxf.Tables.Linetype("Continuous");
			InterpolationNum = 5;
			Pen = new Pen();
		}

		/// <summary>
		/// dxfドキュメントを取り込む
		/// </summary>
		/// <param name="doc"></param>
		private void SetupDocument(netDxf.DxfDocument doc) {
			// Settings are reset first, so values changed before a Load do not survive it.
			Clear();

			_dxf = doc;

			// Runs before layers and entities are wrapped, so converted splines are imported as
			// Polyline2D; with precision 3, a spline with 4 control points is converted with
			// ToPolyline2D(12).
			if (ConvertPrecisionSplineToPolyline > 0) {             //スプラインをポリラインに変換して制度を高める
				ConvertSplineToPolyline2D(doc, ConvertPrecisionSplineToPolyline);
			}

			// All layers must exist before the entity loop, because each entity finds its layer by
			// name.
			foreach (var dxf in _dxf.Layers) {
				Layer lr = new Layer(dxf);
				Layers.Add(lr);
			}
			foreach (var dxf in _dxf.Entities.All) {
				// An entity whose layer name has no wrapper is skipped rather than added.
				var lr = Layers[dxf.Layer.Name];
				if (lr != null) {
					lr.Import(this, dxf);
				}
			}
		}

		/// <summary>
		/// 背景色　変えた場合は前景色も変わるので注意
		/// </summary>
		public Symerix.Draw.EBackground Background {
			get {
				return _background;
			}
			set {
				// Any value other than Black or White falls through, leaving the background and
				// both colors unchanged.
				switch (value) {
					case Symerix.Draw.EBackground.Black:
						_background = Symerix.Draw.EBackground.Black;
						ForeColor = new Draw.Color(0xFF, 0xFF, 0xFF);
						BackColor = new Draw.Color(0x00, 0x00, 0x00);
						break;
					case Symerix.Draw.EBackground.White:
						_background = Symerix.Draw.EBackground.White;
						ForeColor = new Draw.Color(0, 0, 0);
						BackColor = new Draw.Color(0xFF, 0xFF, 0xFF);
						break;
				}
				Colors[7] = ForeColor;		//「エンティティと色が衝突する場合は逆色」指定用
											//エンティティでの色指定は7が入力されるので特に対応が必要
											//CADドキュメント固有の特に考慮すべき点
			}
		}

		/// <summary>
		/// 図面を描画する ※画素単位で整数座標で描く必要があります
		/// </summary>
		public void Draw(Draw.View view, Draw.EDetailLevel level) {
			// The caller's level replaces the Middle default that DrawContext sets.
			var ctx = new DrawContext(this, view) { DetailLevel = level };
			// Low turns anti-aliasing off and uses GDI text; Middle and High both switch to
			// anti-aliasing and ClearType.
			switch (ctx.DetailLevel) {
				case Symerix.Draw.EDetailLevel.Low:
					view.Canvas.SetSmoothingMode(Symerix.Draw.EsmoothingMode.None);
					view.Canvas.SetTextRenderingMode(Symerix.Draw.EtextRenderingMode.GDI);
					break;
				case Symerix.Draw.EDetailLevel.Middle:
				case Symerix.Draw.EDetailLevel.High:
					view.Canvas.SetSmoothingMode(Symerix.Draw.EsmoothingMode.AntiAlias);
					view.Canvas.SetTextRenderingMode(Symerix.Draw.EtextRenderingMode.ClearType);
					break;
			}
			//--------------------------------
			// 描画　優先順位は逆順
			//--------------------------------
			int count = Layers.Count;
			// Walks from the last layer to the first, so Layers[0] is drawn last and ends up on
			// top; with 3 layers the order is 2, 1, 0, skipping hidden ones.
			for (int i = 0; i < count; i++) {
				var layer = Layers[count - i - 1];
				if (layer.Visible) {
					layer.Draw(ctx);
				}
			}
		}

		/// <summary>
		/// ファイルから図面を読み込む
		/// </summary>
		public void Load(string filepath) {
			// A null result becomes an exception before SetupDocument runs, so on failure the
			// current drawing stays as it was.
			var doc = netDxf.DxfDocument.Load(filepath) ?? throw new Exception("Mi.Cad.Document:Dxfファイルが読み込めません");
			SetupDocument(doc);
		}

		/// <summary>
		/// ファイルへ図面を保存
		/// </summary>
		public void Save(string filepath) {
			// Does nothing when no document is held.
			if(_dxf == null) { return; }
			_dxf.Save(filepath);
		}

		/// <summary>
		/// エンティティの書き込み
		/// </summary>
		private void WriteEntity(netDxf.Entities.EntityObject dxfEntity) {
			if (_dxf == null) { return; }
			// Pen.LayerName starts empty, so every drawing call is dropped until a layer name is
			// set.
			if(Pen.LayerName.Length <= 0) { return; }

			var lyr = new netDxf.Tables.Layer(Pen.LayerName);
			// The entity is attached to the layer object that Add returns, not to the one just
			// built.
			lyr = _dxf.Layers.Add(lyr);
			dxfEntity.Layer = lyr;
			// Color and linetype are cloned, so later changes to the Pen do not reach entities
			// already written.
			dxfEntity.Color = (netDxf.AciColor)Pen.Color.Clone();
			dxfEntity.Lineweight = Pen.LineWeight;
			dxfEntity.Linetype = (netDxf.Tables.Linetype)Pen.LineType.Clone();
			_dxf.Entities.Add(dxfEntity);

			// The entity is also imported into the wrapper layer, created on first use, so it
			// draws without reloading; Import still skips it if FlagImport excludes its type,
			// although it stays in the DXF.
			var lr = Layers[Pen.LayerName];
			if (lr == null) {
				lr = new Layer(lyr);
				Layers.Add(lr);
			}

			lr.Import(this, dxfEntity);
		}

		/// <summary>
		/// 点を描く
		/// </summary>
		public void Point(double x, double y) {
			var dxf = new netDxf.Entities.Point(new netDxf.Vector2(x, y));
			WriteEntity(dxf);
		}

		/// <summary>
		/// 円を描く
		/// </summary>
		public void Circle(double cx, double cy, double radius) {
			var dxf = new netDxf.Entities.Circle(new(cx,cy), radius);
			WriteEntity(dxf);
		}

		/// <summary>
		/// 線を描く
		/// </summary>
		public void Line(double sx, double sy, double ex, double ey) {
			var dxf = new netDxf.Entities.Line(new(sx, sy), new(ex, ey));
			WriteEntity(dxf);
		}

		/// <summary>
		/// 多角形を描く
		/// </summary>
		public void Polygon(Pos2D[] poses) {
			var dxf = new netDxf.Entities.Polyline2D();
			foreach (var pos in poses) {
				dxf.Vertexes.Add(new netDxf.Entities.Polyline2DVertex(pos.X, pos.Y));
			}
			// Closed, so the last vertex joins back to the first.
			dxf.IsClosed = true;
			WriteEntity(dxf);
		}

        /// <summary>
        /// 多角形を描く
        /// </summary>
        public void Polygon(Geometry.Pos2AryD poses) {
            var dxf = new netDxf.Entities.Polyline2D();
            foreach (var pos in poses) {
                dxf.Vertexes.Add(new netDxf.Entities.Polyline2DVertex(pos.X, pos.Y));
            }
            dxf.IsClosed = true;
            WriteEntity(dxf);
        }

		/// <summary>
		/// 折れ線を描く
		/// </summary>
		public void Polyline(Pos2D[] poses) {
			var dxf = new netDxf.Entities.Polyline2D();
			foreach (var pos in poses) {
				dxf.Vertexes.Add(new netDxf.Entities.Polyline2DVertex(pos.X, pos.Y));
			}
			// Open, so no segment runs from the last vertex back to the first.
			dxf.IsClosed = false;
			WriteEntity(dxf);
		}

		/// <summary>
		/// 折れ線を描く
		/// </summary>
		public void Polyline(PointF[] poses) {
			var dxf = new netDxf.Entities.Polyline2D();
			foreach (var pos in poses) {
				dxf.Vertexes.Add(new netDxf.Entities.Polyline2DVertex(pos.X, pos.Y));
			}
			dxf.IsClosed = false;
			WriteEntity(dxf);
		}

		/// <summary>
		/// 文章を描く　描画位置は文章の左下から
		/// </summary>
		public void Text(string txt, double sx, double sy, double height, double rotation = 0) {
			var dxf = new netDxf.Entities.Text(txt, new(sx, sy), height) { Rotation = rotation };
			WriteEntity(dxf);
		}

		/// <summary>
		/// スプラインをポリラインに変換
		/// </summary>
		/// <param name="dxf"></param>
		/// <param name="parception">分割数をポイント数にこの数を掛けて求める</param>
		private static void ConvertSplineToPolyline2D(netDxf.DxfDocument dxf, int parception) {
			// Copied to a list first because the loop adds to and removes from dxf.Entities.
			var splines = dxf.Entities.Splines.ToList();
			foreach (var spline in splines) {
				if (spline != null) {
					var count = spline.ControlPoints.Count();
					// Precision scales with the control point count: 5 control points at
					// parception 4 pass 20.
					var poly = spline.ToPolyline2D(count * parception);
					dxf.Entities.Add(poly);
					dxf.Entities.Remove(spline);
				}
			}
		}
	}
}
