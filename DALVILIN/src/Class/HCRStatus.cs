/*
 * Defines three HCR status levels: lower, normal and higher.
 */
namespace DALVILIN.Class
{
	public enum HCRStatus{Lower, Normal, Higher};
}
