#!/usr/bin/env bash
# Compila y corre las pruebas contra una base de datos propia, vacía, en el sustituto de SQL Server
# (Escolar_Pruebas, u otra con ESCOLAR_PRUEBAS=nombre)
set -e
cd "$(dirname "$0")/.."
bash stubs/mariadb.sh "${ESCOLAR_PRUEBAS:-Escolar_Pruebas}" --nueva
dotnet build tests -c Release
RUNNER=$(dirname "$(find ~/.nuget/packages/xunit.runner.console/2.9.3 -name xunit.console.exe -path '*net48*' | head -1)")
xvfb-run -a mono "$RUNNER/xunit.console.exe" tests/bin/Release/net48/Materias_Escolar.Tests.dll -noappdomain -parallel none "$@"
