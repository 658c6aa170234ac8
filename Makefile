# make test: builds the program, the unit's stand-in and the tests, and runs the tests against the
# stand-in under Xvfb. make run: starts the program against the stand-in.
XUNIT = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

.PHONY: build app stubs tests test run

build: app stubs

app:
	cd src && xbuild /nologo /v:minimal GPRS_Utility.csproj

stubs:
	mkdir -p stubs/bin
	mcs -nologo -out:stubs/bin/Unit.exe stubs/Unit.cs
	gcc -shared -fPIC -O2 -o stubs/bin/libptyfix.so stubs/ptyfix.c -ldl

tests: build
	dotnet build -nologo -v q tests/GPRS_Utility.Tests.csproj

test: tests
	stubs/with-unit.sh xvfb-run -a -s "-screen 0 1280x1024x24" mono $(XUNIT) tests/bin/Debug/net48/GPRS_Utility.Tests.dll -parallel none -xml tests/bin/results.xml
	@sed -n 's/.*<assembly .* passed="\([0-9]*\)" failed="\([0-9]*\)".*/tests: \1 passed, \2 failed/p' tests/bin/results.xml

run: build
	stubs/with-unit.sh mono src/bin/Debug/GPRS_Utility.exe
