/*
 * Defines three EIC status levels: normal, tolerable and imbalance.
 */
namespace DALVILIN.Class
{
	public enum EICStatus{Normal, Tolerable, Imbalance};
}
