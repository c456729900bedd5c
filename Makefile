# make test: builds and runs every test (needs an X display; CI runs it under xvfb-run).
# make run:  starts the module stand-in (link COM1) and then the program in the program's folder.
OUT = src/bin/Debug/net48
MODULE = $(CURDIR)/stubs/module/bin/Debug/net48/module.exe
VERSION = 2.10

build:
	dotnet build src/UART2CAN_Utility.csproj
	dotnet build stubs/module/module.csproj

test:
	dotnet build tests/UART2CAN_Utility.Tests.csproj
	LD_PRELOAD=$(CURDIR)/tests/bin/Debug/net48/ptyshim.so dotnet test tests/UART2CAN_Utility.Tests.csproj --no-build

run: build
	cd $(OUT) && { mono $(MODULE) COM1 $(VERSION) & sleep 1; \
	  LD_PRELOAD=$$PWD/ptyshim.so mono UART2CAN_Utility.exe; kill $$!; }

.PHONY: build test run
