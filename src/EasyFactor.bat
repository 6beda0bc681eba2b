@echo off
rem Started by Utils.RestartApp (change user, after a restore): waits until the running EasyFactor.exe has
rem ended and let go of its single-instance mutex, then starts the program again from this folder.
:wait
timeout /t 1 /nobreak >nul
tasklist /fi "imagename eq EasyFactor.exe" | find /i "EasyFactor.exe" >nul
if not errorlevel 1 goto wait
start "" "%~dp0EasyFactor.exe"
