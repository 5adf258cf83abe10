/*
 * Indices run from zero; ELV_MAX, last, equals 14, the count of the others.
 */
namespace TVGet
{
	public enum enumListView {ELV_IMPORTANT, ELV_START1, ELV_END1, ELV_CHANNEL,
		ELV_CHNAME, ELV_PGNAME, ELV_CONTENTS, ELV_GENRE, ELV_GCODE, ELV_CHGENRE,
		ELV_ID, ELV_EXTENSION, ELV_START2, ELV_END2, ELV_MAX}
}
