#!/usr/bin/env bash
# Installs what the program, its stand-ins and its tests need (Debian packages), then restores NuGet packages.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-complete libgdiplus xvfb xauth gcc \
    tesseract-ocr tesseract-ocr-chi-sim poppler-utils libreoffice-writer-nogui libreoffice-draw-nogui fonts-wqy-microhei
dotnet restore tests/tests.csproj
