/// <summary>
/// Choice between capturing a camera thumbnail and a full-size photo.
/// </summary>
public enum AN_CameraCaptureType
{
	Thumbnail,
	FullSizePhoto
}
