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
        public UFM_STATUS Identify(byte[] template, int templateSize, byte[][] templates, int[] templateSizes, int count, int timeout, out int index)
        {
            return IdentifyMT(template, templateSize, templates, templateSizes, count, timeout, out index);
        }

        /// <summary>
        /// Two templates match when their first templateSize bytes are the same.
        /// </summary>
        public UFM_STATUS Verify(byte[] template1, int templateSize1, byte[] template2, int templateSize2, out bool matched)
        {
            int index;
            IdentifyMT(template1, templateSize1, new[] { template2 }, new[] { templateSize2 }, 1, 0, out index);
            matched = index == 0;
            return UFM_STATUS.OK;
        }

        public static UFM_STATUS GetErrorString(UFM_STATUS status, out string message)
        {
            message = status == UFM_STATUS.OK ? "OK" : "ERROR: " + status;
            return UFM_STATUS.OK;
        }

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
