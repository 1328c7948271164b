#!/bin/sh
:; gs -dBATCH -dNOPAUSE -sDEVICE=jpeg -sOutputFile="$1/page%d.jpg" "$2"; exit
@echo off
rem gsconvert.bat "<destination folder>" "<source PDF>": Ghostscript renders each page to page1.jpg, page2.jpg, ...
set GS=gswin64c
where %GS% >nul 2>nul || set GS=gswin32c
%GS% -dBATCH -dNOPAUSE -sDEVICE=jpeg -sOutputFile="%~1\page%%d.jpg" "%~2"
