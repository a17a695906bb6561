// Stand-in for the Suprema fingerprint scanner SDK: the template matcher, matching a template
// only against an identical stored template (the SDK's minutiae matching is not available).
namespace Suprema
{
    public enum UFM_STATUS
    {
        OK = 0
    }

    public class UFMatcher
    {
        /// <summary>
        /// Looks the template up among templates[0..count); index is the first one that matches, -1 when none does.
        /// </summary>
        public UFM_STATUS IdentifyMT(byte[] template, int templateSize, byte[][] templates, int[] templateSizes, int count, int timeout, out int index)
        {
            index = -1;
            for (int i = 0; i < count && index < 0; i++)
            {
                if (templates[i] != null && templates[i].Length == templateSize && templateSizes[i] == templateSize)
                {
                    int j = 0;
                    while (j < templateSize && templates[i][j] == template[j])
                        j++;
                    if (j == templateSize)
                        index = i;
                }
            }
            return UFM_STATUS.OK;
        }
    }
}
