namespace MRO.CORE.ATA_V6
{
}
