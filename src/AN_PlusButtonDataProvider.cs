/*
 * Two enums for a plus button's annotation style and its size. Both carry Obsolete attributes, so
 * the compiler warns wherever either one is used.
 */
using System;


[Obsolete("AN_PlusButtonAnnoitation is no longer supported by Google. Thus we recommend use AN_PlusButton (v3) instead of it.")]
public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE
}

[Obsolete("AN_PlusButtonSize is no longer supported by Google. Thus we recommend use AN_PlusButton (v3) instead of it.")]
public enum AN_PlusBtnSize
{
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
