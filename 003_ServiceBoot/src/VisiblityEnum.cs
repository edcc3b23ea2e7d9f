/*
 * Visibility states: visible 1, invisible 0, and two clignotement values, 4 and 5.
 */
namespace ServiceBoot
{
    public enum VisiblityEnum
    {
        visible = 1,
        invisible = 0,
        clignotement_1 = 4,
        clignotement_2 = 5
    }
}
