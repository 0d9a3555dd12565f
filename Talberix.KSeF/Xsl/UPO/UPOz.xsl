<?xml version="1.0" encoding="UTF-8"?>
<!--
	Wizualizacja Urzędowego Poświadczenia Odbioru (Potwierdzenie, http://upo.schematy.mf.gov.pl/KSeF/v4-3) w HTML.
	Stopka PDF domyślnie wycina element footer z klasą print-footer (PdfHeaderFooterOptions).
	Wynik trafia do XDocument: jeden element html.
-->
<xsl:stylesheet version="1.0"
	xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:upo="http://upo.schematy.mf.gov.pl/KSeF/v4-3"
	xmlns:talberix="https://talberix.net/ksef"
	exclude-result-prefixes="upo talberix">

	<xsl:output method="html" encoding="UTF-8" indent="yes"/>

	<xsl:variable name="opcje" select="/upo:Potwierdzenie/talberix:VisualisationOptions"/>
	<xsl:variable name="akcent">
		<xsl:choose>
			<xsl:when test="$opcje/talberix:AccentsColor"><xsl:value-of select="$opcje/talberix:AccentsColor"/></xsl:when>
			<xsl:otherwise>#330000</xsl:otherwise>
		</xsl:choose>
	</xsl:variable>

	<xsl:template match="/upo:Potwierdzenie">
		<html>
			<head>
				<xsl:if test="$opcje/talberix:BaseHref">
					<base href="{$opcje/talberix:BaseHref}"/>
				</xsl:if>
				<meta charset="utf-8"/>
				<title>Urzędowe Poświadczenie Odbioru <xsl:value-of select="upo:NumerReferencyjny"/></title>
				<style type="text/css">
	body { font-family: Arial, sans-serif; font-size: 11pt; color: #000; margin: 0; padding: 1px 5%; }
	h1, h2 { color: <xsl:value-of select="$akcent"/>; }
	h1 { font-size: 1.6em; margin: 10px 0; }
	h2 { font-size: 1.15rem; margin: 1.2em 0 0.4em 0; }
	table { width: 100%; border-collapse: collapse; font-size: inherit; }
	table.bordered th, table.bordered td { border: 1px solid #BBB; padding: 3px 5px; font-size: 0.85rem; vertical-align: top; text-align: left; }
	table.bordered th { background: #F5F0F0; font-weight: 600; }
	table.dane th { width: 35%; }
	td.skrot { word-break: break-all; }
	img.logo { float: right; max-width: 200px; max-height: 100px; }
	.print-footer { clear: both; font-size: 0.7rem; padding-top: 30px; }
				</style>
				<xsl:if test="$opcje/talberix:CSS">
					<style type="text/css"><xsl:value-of select="$opcje/talberix:CSS"/></style>
				</xsl:if>
			</head>
			<body>
				<xsl:if test="$opcje/talberix:Logo != ''">
					<img class="logo" alt="logo" src="{$opcje/talberix:Logo}"/>
				</xsl:if>
				<h1>Urzędowe Poświadczenie Odbioru dokumentu elektronicznego</h1>
				<table class="bordered dane">
					<tr><th>Nazwa podmiotu przyjmującego dokument</th><td><xsl:value-of select="upo:NazwaPodmiotuPrzyjmujacego"/></td></tr>
					<tr><th>Numer referencyjny sesji</th><td><xsl:value-of select="upo:NumerReferencyjny"/></td></tr>
					<tr><th>Identyfikator podatkowy podmiotu</th><td><xsl:value-of select="upo:IdentyfikatorPodatkowyPodmiotu"/></td></tr>
					<tr><th>Skrót złożonej struktury</th><td class="skrot"><xsl:value-of select="upo:SkrotZlozonejStruktury"/></td></tr>
					<tr><th>Nazwa struktury logicznej</th><td><xsl:value-of select="upo:NazwaStrukturyLogicznej"/></td></tr>
					<tr><th>Kod formularza</th><td><xsl:value-of select="upo:KodFormularza"/></td></tr>
					<tr><th>Wersja schematu</th><td><xsl:value-of select="@wersjaSchemy | upo:KodFormularza/@wersjaSchemy"/></td></tr>
				</table>
				<h2>Dokumenty</h2>
				<table class="bordered">
					<tr><th>Lp.</th><th>Numer KSeF dokumentu</th><th>Numer faktury</th><th>Data przesłania dokumentu</th><th>Data przyjęcia dokumentu</th><th>Skrót dokumentu</th></tr>
					<xsl:for-each select="upo:Dokument">
						<tr>
							<td><xsl:value-of select="position()"/></td>
							<td><xsl:value-of select="upo:NumerKSeFDokumentu"/></td>
							<td><xsl:value-of select="upo:NumerFaktury"/></td>
							<td><xsl:value-of select="translate(upo:DataPrzeslaniaDokumentu, 'T', ' ')"/></td>
							<td><xsl:value-of select="translate(upo:DataPrzyjeciaDokumentu, 'T', ' ')"/></td>
							<td class="skrot"><xsl:value-of select="upo:SkrotDokumentu"/></td>
						</tr>
					</xsl:for-each>
				</table>
				<footer class="print-footer">Urzędowe Poświadczenie Odbioru, numer referencyjny sesji <xsl:value-of select="upo:NumerReferencyjny"/>, liczba dokumentów: <xsl:value-of select="count(upo:Dokument)"/></footer>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
