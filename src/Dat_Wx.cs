namespace HomePatrol_Sentinel
{
}
