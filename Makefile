M = mcs -r:System.Windows.Forms
R = $M -r:bin/Reflector.exe

bin/AutoDiagrammer.dll: src/*.cs stubs/*.cs
	mkdir -p bin
	$M -out:bin/Reflector.exe stubs/*.cs
	$R -r:System.Drawing -t:library -out:$@ src/*.cs

test: bin/AutoDiagrammer.dll
	$R -out:bin/Tests.exe tests/*.cs
	cd bin && xvfb-run -a mono Tests.exe

run: bin/AutoDiagrammer.dll
	cd bin && mono Reflector.exe AutoDiagrammer.dll
