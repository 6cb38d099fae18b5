#!/usr/bin/env bash
# Starts the game: the game server stand-in and a static asset server on loopback, on the ports that
# 001_GameProto/Resources/config.json gives, then the example (the boot scene and the terminal) with
# GAME_DATA_DIR in the run folder (RUN_DIR, default ./run: kept, so a second start finds the saved account).
# Logs go to the run folder. The servers stop when the example ends.
set -e
cd "$(dirname "$0")/.."
RUN=$(realpath -m "${RUN_DIR:-run}")
mkdir -p "$RUN/data" "$RUN/assets"
read GAME_PORT ASSET_PORT < <(python3 -c "
import json, urllib.parse
c = json.load(open('001_GameProto/Resources/config.json'))
print(c['GameServerPort'], urllib.parse.urlparse(c['AssetServerUrl']).port)")

for project in stubs/GameServer/GameServer.csproj example/Example.csproj; do
	dotnet build "$project" -v q -nologo > "$RUN/build.log" || { grep -m 20 "error" "$RUN/build.log"; exit 1; }
done

dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$GAME_PORT" > "$RUN/gameserver.log" 2>&1 &
SERVERS=$!
python3 -m http.server --bind 127.0.0.1 --directory "$RUN/assets" "$ASSET_PORT" > "$RUN/assetserver.log" 2>&1 &
SERVERS="$SERVERS $!"
trap 'kill $SERVERS 2>/dev/null; wait $SERVERS 2>/dev/null' EXIT
# Ready when the game server says it listens and the asset server answers; a server that could not take
# its port (another start holds it) has ended: stop rather than talk to another's.
for i in $(seq 100); do grep -q listening "$RUN/gameserver.log" && break; sleep 0.1; done
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/$ASSET_PORT) 2>/dev/null && break; sleep 0.1; done
for pid in $SERVERS; do
	kill -0 $pid 2>/dev/null || { echo "a server did not start (port $GAME_PORT or $ASSET_PORT in use?): see $RUN/*server.log"; exit 1; }
done
grep -q listening "$RUN/gameserver.log" || { echo "the game server did not start: see $RUN/gameserver.log"; exit 1; }

echo "run folder: $RUN (game log: $RUN/game.log)"
GAME_DATA_DIR="$RUN/data" dotnet example/bin/Debug/net10.0/Example.dll 2> "$RUN/game.log"
