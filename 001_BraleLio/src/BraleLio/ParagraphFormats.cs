/*
 * A list of paragraph property sets, searched in order for the first entry whose StyleId matches,
 * else null.
 */
using BraleLio;
using System.Collections.Generic;

namespace BraleLio.Word {
	public class ParagraphFormats : List<FactoryParagraphProperties> {
		public FactoryParagraphProperties GetAtStyleId( string styleId ) {
			foreach ( var item in this ) {
				if ( item.StyleId == styleId ) {
					return item;
				}
			}
			return null;
		}
	}
}
