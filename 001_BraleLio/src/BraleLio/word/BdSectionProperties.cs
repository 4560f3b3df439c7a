/*
 * Makes up the page setup of a section from page size, margins, columns and an optional section
 * type. Set applies a preset size and margin for one orientation. Build appends size, margins,
 * columns and type, in that order, into a SectionProperties element, and Import reads each child
 * back when it is present.
 */
namespace BraleLio {
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Validation;
	using W = DocumentFormat.OpenXml.Wordprocessing;

	/// <summary>
	/// セクション属性(ページ設定)
	/// </summary>
	public class BdSectionProperties {


		/// <summary>
		///	規定値で初期化
		/// </summary>
		/// <returns></returns>
		public static BdSectionProperties Default() {
			// Builds a portrait A4 setup with standard margins; the parameterless constructor
			// gives the same size and margins through the property defaults.
			return new BdSectionProperties( EPageOrient.Portrait, EPageSize.A4, EPageMargin.Standard );
		}

		public BdSectionProperties( ) {
		}

		public BdSectionProperties( EPageOrient orient, EPageSize size, EPageMargin margin ) {
			Set( orient, size, margin );
		}

		/// <summary>
		/// Null means Build writes no section type element.
		/// </summary>
		public W.SectionMarkValues? SectionMark { get; set; } = null;
		public BdPageSize PageSize { get; set; } = new BdPageSize();
		public BdPageMargin PageMargin { get; set; } = new BdPageMargin();
		public BdColumns Columns { get; set; } = new BdColumns();

		/// <summary>
		/// Orientation goes to both parts so margins rotate together with the page.
		/// </summary>
		public void Set( EPageOrient orient, EPageSize size, EPageMargin margin ) {
			PageSize.Set( orient, size );
			PageMargin.Set( orient, margin );
		}

		public W.SectionProperties Build() {
			var wk = new W.SectionProperties();
			wk.AppendChild( PageSize.Build() );
			wk.AppendChild( PageMargin.Build() );

			// Columns.Build clears its own state, so calling Build twice writes the columns only
			// the first time.
			var cols = Columns.Build();
			if ( cols != null ) {
				wk.AppendChild( cols );
			}

			if ( SectionMark != null ) {
				wk.AppendChild( new W.SectionType() { 
					Val = SectionMark.Value
				});
			}

			return wk;
		}

		/// <summary>
		/// XMLからの取込み
		/// </summary>
		/// <param name="xml"></param>
		public void Import( W.SectionProperties xml ) {
			var size = xml.GetFirstChild<W.PageSize>();
			if ( size != null ) {
				PageSize.Import( size );
			}

			var margin = xml.GetFirstChild<W.PageMargin>();
			if ( margin != null ) {
				PageMargin.Import( margin );
			}

			// Columns.Import clears any earlier layout before reading the new one.
			var columns = xml.GetFirstChild<W.Columns>();
			if ( columns != null ) {
				Columns.Import( columns );
			}

			// A missing section type resets SectionMark, whereas missing size, margin or columns
			// keep their earlier values.
			var mark = xml.GetFirstChild<W.SectionType>();
			if ( mark != null ) {
				SectionMark = (W.SectionMarkValues) mark.Val;
			} else {
				SectionMark = null;
			}
		}
	}
}
