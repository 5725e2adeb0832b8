#!/bin/sh
# Stand-in for the Valralio USB-CAN submodule updater (Valralio_Updater_V2\updater.bat, not in the
# repo): a shell script (the program runs under Mono here) that updates the device stand-in's USB
# submodule with the firmware file named by its argument, through UsbUpdater.exe beside it.
exec mono "$(dirname "$0")/UsbUpdater.exe" "$@"
