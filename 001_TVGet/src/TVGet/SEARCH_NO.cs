/*
 * Search-field selectors, each valued as a power of two.
 */
namespace TVGet
{
	enum SEARCH_NO
	{
		NOT			= 1,
		CH_NAME		= 2,
		PG_NAME		= 4,
		CONTENTS	= 8,
		GENRE		= 16,
		/// <summary>
		/// Sum of PG_NAME and CONTENTS: 4+8.
		/// </summary>
		PG_CH		= 12,
		/// <summary>
		/// Sum 2+4+8+16; NOT is excluded.
		/// </summary>
		ALL			= 30
	}
}
