/*
 * Numbers the two channel kinds, radio as 1 and television as 2.
 */
namespace NetTv
{
	public enum ChannelTypes
	{
		ctRadio = 1,
		ctTelevision = 2
	}
}
