# Shared by the icacls.exe and attrib.exe stand-ins: prints the files and folders that a Windows
# path names, one a line. The path is tried as it stands (under Mono, C:\X stays one literal name),
# then with its last \ part as a wildcard in the folder before it, then with \ read as /.
# With a second argument, folders are followed into (icacls /T, attrib /S).
matches() {
  local path=$1 recurse=$2 folder pattern item
  shopt -s nullglob dotglob
  if [ -e "$path" ]; then
    set -- "$path"
  else
    folder=${path%\\*} pattern=${path##*\\}
    [ -d "$folder" ] || folder=${folder//\\//}
    [ "$folder" != "$path" ] && [ -d "$folder" ] || return 0
    set -- "$folder"/$pattern
  fi
  for item in "$@"; do
    if [ -n "$recurse" ] && [ -d "$item" ]; then find "$item"; else echo "$item"; fi
  done
}
