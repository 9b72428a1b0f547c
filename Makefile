REFS = -r:System.Data -r:System.Data.Linq

all:
	mkdir -p bin
	mcs -t:library -out:bin/Reliable.WebView.dll $(REFS) src/*.cs
	mcs -t:library -out:bin/Tests.dll -r:bin/Reliable.WebView.dll $(REFS) -r:Mono.Data.Sqlite -pkg:nunit tests/*.cs
	nunit-console -nologo -noresult bin/Tests.dll
