#!/usr/bin/env bash
# Stands in for the monitoring service (not part of this project) that writes the energy log:
# one line an hour for the last 40 days up to now, each the hour and the watt-hours the simulated
# UPS delivered in it, its load (load_percent of max_active_power in UPS_STATE_FILE) for one hour.
# Usage: bash stubs/energy-log.sh <InstallPath>EnergyUsage.log
log=${1:-/tmp/pcpe/EnergyUsage.log}
state=${UPS_STATE_FILE:-/tmp/ups-sim/ups.state}
value() { sed -n "s/^$1=//p" "$state" 2>/dev/null | tail -1; }
load=$(value load_percent); power=$(value max_active_power)
wh=$(( ${load:-25} * ${power:-540} / 100 ))
now=$(date +%s)
for ((hour = now / 3600 - 40 * 24; hour <= now / 3600; hour++)); do
    echo "$(date -d "@$((hour * 3600))" '+%Y-%m-%d %H:00:00') $wh"
done > "$log"
