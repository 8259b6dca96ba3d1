#!/bin/sh
# Stand-in for a web browser: records the address it is given, appending it to browser.log in the
# folder it is started from (the run folder), and prints it. Linked under each browser's own name.
echo "$(basename "$0") $*" >> browser.log
echo "$(basename "$0") $*"
