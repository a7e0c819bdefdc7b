namespace LORNEBEX
{
    // The native FEDM C++ structure the access-event callback points to; only its address passes through managed code.
    internal struct _FEDM_ISC_MYAXXESS_EVENT_TABLE_ITEM { }
}
