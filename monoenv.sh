# Sourced by test.sh and start.sh: the Mono settings the program needs here.
# MONO_IOMAP lets the code's backslash paths stand; MONO_CONFIG maps Mono.Data.Sqlite's `sqlite3`
# onto Debian's libsqlcipher, so that the databases' passwords encrypt them (see README).
# LANG gives Mono the Chinese culture the program is made for (dates, the calendar's days).
export MONO_IOMAP=all
export LANG=zh_CN.UTF-8
cfg="${TMPDIR:-/tmp}/eleinvo-mono-config"
sed 's|<dllmap dll="sqlite3" target="[^"]*"|<dllmap dll="sqlite3" target="libsqlcipher.so.0"|' /etc/mono/config > "$cfg"
grep -q 'libsqlcipher.so.0' "$cfg" || sed -i 's|</configuration>|<dllmap dll="sqlite3" target="libsqlcipher.so.0" os="!windows"/>\n</configuration>|' "$cfg"
export MONO_CONFIG="$cfg"
