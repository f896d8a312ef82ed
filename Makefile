SOURCES = $(wildcard src/*.cs)

build/DeviceProfiles.exe: $(SOURCES) build/DeviceProfiles.DeviceProfiles.resources build/libcoredll.so
	mcs -sdk:4.8 -target:winexe -r:System.Windows.Forms.dll -r:System.Drawing.dll \
		-resource:build/DeviceProfiles.DeviceProfiles.resources -out:$@ $(SOURCES)

build/DeviceProfiles.DeviceProfiles.resources: src/DeviceProfiles.resx
	mkdir -p build
	resgen $< $@

# the device's stand-in, where Mono finds it for coredll.dll
build/libcoredll.so: stubs/coredll.c
	mkdir -p build
	cc -shared -fPIC -o $@ $<

build/Tests.dll: $(wildcard tests/*.cs) build/DeviceProfiles.exe
	mcs -sdk:4.8 -target:library -pkg:nunit -r:build/DeviceProfiles.exe -r:System.Windows.Forms.dll -out:$@ $(wildcard tests/*.cs)

# each run gets a registry of its own, which no earlier run left
test: build/Tests.dll
	tmp=$$(mktemp -d) && HOME=$$tmp MONO_REGISTRY_PATH=$$tmp/registry xvfb-run -a nunit-console -nologo -noshadow -noresult build/Tests.dll; \
		status=$$?; rm -rf $$tmp; exit $$status

clean:
	rm -rf build

.PHONY: test clean
