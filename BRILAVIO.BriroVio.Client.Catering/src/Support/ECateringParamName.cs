/*
 * Three-member enum numbered from 0, so its default value is TEST1.
 */
namespace BRILAVIO.BriroVio.Client.Catering.Support
{
    public enum ECateringParamName
    {
        TEST1 = 0,
        TEST2 = 1,
        TEST3 = 2,
    }
}
